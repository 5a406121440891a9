/*
 * Keeps one weapon object active, chosen by the static WeaponIndex that ChangeWepon advances, and
 * copies that weapon's speed into StartFires.WeaponSpeed every frame. An index past the array end
 * wraps to 0. An index whose name key is not "On" in PlayerPrefs is stepped past, one index per
 * frame, so WeaponNames, Weapon and WeaponsSpeed must line up index for index.
 */
using UnityEngine;

public class ChangeWeapon : MonoBehaviour {

    public string[] WeaponNames;

    public GameObject[] Weapon;

    public static int WeaponIndex = 0;

    private int activeweapon;

    public float[] WeaponsSpeed;
    // Use this for initialization
    void Start()
    {
        Weapon[0].SetActive(true);  
    }

    // Update is called once per frame
    void Update()
    {
        //To not have an error
        if (WeaponIndex > Weapon.Length-1)
        {
            WeaponIndex = 0;
        }

        // Only indexes 0 to 5 set a speed, so WeaponsSpeed needs six entries for those cases. For
        // any other index, StartFires.WeaponSpeed keeps its last value.
        switch (WeaponIndex)
        {
            case 0:
                StartFires.WeaponSpeed =  WeaponsSpeed[0];
                break;
            case 1:
                StartFires.WeaponSpeed = WeaponsSpeed[1];
                break;
            case 2:
                StartFires.WeaponSpeed = WeaponsSpeed[2];
                break;
            case 3:
                StartFires.WeaponSpeed = WeaponsSpeed[3];
                break;

            case 4:
                StartFires.WeaponSpeed = WeaponsSpeed[4];
               break;

            case 5:
                StartFires.WeaponSpeed = WeaponsSpeed[5];
                break;
        
        }



        // The speed for this index was already set above, so a weapon that is not owned keeps its
        // speed for the frame in which it is skipped.
        if (PlayerPrefs.GetString(WeaponNames[WeaponIndex]) != "On")
        {
            WeaponIndex++;
        }




        // Exactly one weapon is active when WeaponIndex is in range. Right after the skip step
        // moves the index to Weapon.Length, none is active until the wrap check runs on the next
        // frame.
        for (int x = 0; x < Weapon.Length; x++)
        {
            if (x == WeaponIndex)
            {
                Weapon[x].SetActive(true);
            }
            else
            {
                Weapon[x].SetActive(false);
            }
        }


        print(WeaponIndex);
    
	
	}

    public void ChangeWepon()
    {
        WeaponIndex += 1;
        GetComponent<AudioSource>().Play();
    }
}
