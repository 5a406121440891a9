/*
 * Copies the Slider value on Slid into the shared PlayerFire.MovementSpeed, which scales the
 * player's turn rate, and logs it.
 */
using UnityEngine;
using UnityEngine.UI;
public class MouseSpeed : MonoBehaviour
{

    public GameObject Slid;

    // Use this for initialization
    void Start()
    {

    }

    public void Speed()
    {

        PlayerFire.MovementSpeed = Slid.GetComponent<Slider>().value;
        print(PlayerFire.MovementSpeed);


    }
}
