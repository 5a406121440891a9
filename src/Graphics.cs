/*
 * ClickLeft and ClickRight step a quality index between 0 and 5. Every frame, the matching
 * QualitySettings level is applied and its label is shown in Texxt.
 */
using UnityEngine;
using UnityEngine.UI;
public class Graphics : MonoBehaviour
{
    public GameObject Texxt;
    public int Quality = 5;
	// set  default quality on inspector

	void Start()
	{
	}
     // move right
	public void ClickRight()
	{

		// The index stops at 5, so a right click at the top does nothing; ClickLeft stops at 0 in
		// the same way.
		if (Quality < 5) {

			Quality++;	

		} 
	}

	// move left
	public void ClickLeft()
	{
		if (Quality > 0) {

			Quality --;	
			
		}
	}

	/// <summary>
	/// Because the level is applied every frame, a Quality set in the inspector also takes effect
	/// from the first frame; values outside 0 to 5 match no branch and change nothing.
	/// </summary>
	void Update()
	{
		// changing quality parameters
		if(Quality == 0)
		{
			QualitySettings.SetQualityLevel (0);
			Texxt.GetComponent<Text>().text = "Very Low";
		}

		if(Quality == 1)
		{
			QualitySettings.SetQualityLevel(1);
			Texxt.GetComponent<Text>().text = "Low";
		}

		if(Quality == 2)
		{	

			QualitySettings.SetQualityLevel(2);
			Texxt.GetComponent<Text>().text = "Medium";
		}

		if(Quality == 3)
		{	

			QualitySettings.SetQualityLevel(3);
			Texxt.GetComponent<Text>().text = "Good";
		}

		if(Quality == 4)
		{
			QualitySettings.SetQualityLevel(4);
			Texxt.GetComponent<Text>().text = "Very Good";		
		}

		if(Quality == 5)
		{	

			QualitySettings.SetQualityLevel(5);
			Texxt.GetComponent<Text>().text = "Beautiful";
		}
	}


}
