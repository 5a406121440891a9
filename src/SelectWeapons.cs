/*
 * Browses weapons by a static index clamped to 0 through 5. Each frame it activates Weapons[index]
 * and deactivates only the two neighbouring entries, so Weapons needs at least six elements.
 * LoadScenes resets the index to 0.
 */
using UnityEngine;

public class SelectWeapons : MonoBehaviour {


    public GameObject[] Weapons;

   public static  int index = 0;

    public void Next()
    {
        index = index + 1;
        if(index > 5)
        {
            index = 5;
        }
    }


    public void previous()
    {
        index = index - 1;
        if(index < 0)
        {
            index = 0;
        }
    }


    void Update()
    {

        if (index > 0)
        {
            Weapons[index - 1].SetActive(false);
        }

            Weapons[index].SetActive(true);
        


        if (index < 5)
        {
            Weapons[index + 1].SetActive(false);
        }

        print(index);

    }
}
