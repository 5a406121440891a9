/*
 * Counts down on the scene object named Counter in one-second steps; with Timer 4 it shows 4, 3,
 * 2, 1 and leaves 1 on screen after the loop ends.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class Counter : MonoBehaviour {
	public GameObject Text;
	public int Timer = 4;
	
	
	void Start()
	{
		
		
		Text = GameObject.Find ("Counter");
		StartCoroutine (CounterToStart ());
		
	}
	
	
	
	
	
	IEnumerator CounterToStart()
	{
		
		int x = 0;
		
		while (x < Timer) {
			
			Text.GetComponent<Text>().text = string.Empty +(Timer-x);
			yield return new WaitForSeconds(1);
			x++;
		
		
		} 
	}
	
	
	
}
