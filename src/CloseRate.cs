/*
 * Shows Rate once per run when the network is reachable; Close hides it.
 */
using UnityEngine;

public class CloseRate : MonoBehaviour {
public GameObject Rate;
/// <summary>
/// Static, so it persists across scene reloads and instances.
/// </summary>
static int opened;
	void Start () {
	                if (Application.internetReachability != NetworkReachability.NotReachable && opened != 1) {
			Rate.SetActive(true);
			opened = 1;
		}
	}
	public void Close()
	{
		Rate.SetActive(false);
	}

}
