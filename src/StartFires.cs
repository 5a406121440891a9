/*
 * Drives firing and reloading for whichever of six guns is active, with one magazine count shared
 * by all of them. Update refills an empty magazine to 30 while reloads remain and shows the
 * counts. StartFire sends each active gun to Attack, which fires only when that gun's animation is
 * idle.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class StartFires : MonoBehaviour
{
    //------------------------
    //Audios
    public int NumberOfReload;
    public AudioClip EmptyWeapons;
    //------------------------

    //------------------------
    //Guns
    public GameObject[] guns;
    public Animation[] Anim;
    public AnimationClip[] reload, fire;
    public GameObject Bullets;
    public GameObject[] StartFirePointGun;
    public float BulletSpeed = 100f;
    int fireCount;
    public AudioSource sound;
    public AudioClip ReloadSound;
    public AudioClip Firebull;
    public Text AvailableBullets;
    public GameObject FireInst;
    int bulletsLeft;
    public GameObject FireOnLand;
    //------------------------

    public static float WeaponSpeed;
    // Update is called once per frame
    void Update()
    {

        // The fixed bound of six means guns, Anim, reload, fire and StartFirePointGun each need at
        // least six entries.
        for (int x = 0; x < 6; x++)
        {
            if (guns[x].activeSelf)
            {
                // An empty magazine reloads by itself while reloads remain. The first load takes
                // one too, so a count of 2 gives two magazines, then firing stops.
                if (bulletsLeft <= 0 && NumberOfReload > 0)
                {
                    Anim[x].CrossFade(reload[x].name);
                    sound.PlayOneShot(ReloadSound);
                    fireCount = 0;
                    bulletsLeft = 30;
                    NumberOfReload--;
                    AvailableBullets.text = bulletsLeft + string.Empty;
                }
            }
        }

        // The text falls back to 0 only when NumberOfReload starts negative, since the refill
        // never lowers it below 0.
        if (NumberOfReload >= 0)
            AvailableBullets.text = bulletsLeft + "/" + NumberOfReload;
        else
            AvailableBullets.text = "0";

    }
    public void StartFire()
    {
        // With the magazine and the reloads used up, every press plays the empty sound.
        if (bulletsLeft > 0 || NumberOfReload > 0)
        {
            for (int x = 0; x < 6; x++)
            {
                if (guns[x].activeSelf)
                {
                    Attack(Anim[x], fire[x], reload[x], StartFirePointGun[x], Bullets);
                }
            }
        }
        else
        {
            sound.PlayOneShot(EmptyWeapons);
            bulletsLeft = 0;
        }

    }

    void Attack(Animation Anim, AnimationClip fire, AnimationClip reload, GameObject FirePoint, GameObject Bullets)
    {
        // Waiting for the animation to stop sets the fire rate: a shot only happens after the
        // previous fire or reload clip ends.
        if (!Anim.isPlaying && bulletsLeft > 0)
        {
            Anim.CrossFade(fire.name);
            RaycastHit hit;
            var instantiatedBullet = GameObject.Instantiate(Bullets, FirePoint.transform.position, FirePoint.transform.rotation) as GameObject;
            GameObject FireClone = GameObject.Instantiate(FireInst, FirePoint.transform.position, FirePoint.transform.rotation) as GameObject;
            sound.PlayOneShot(Firebull);
            GameObject.Destroy(FireClone, .6f);
            // The bullet gets a new Rigidbody with gravity off and one push forward.
            instantiatedBullet.AddComponent<Rigidbody>().AddForce(FirePoint.transform.forward * BulletSpeed);
            instantiatedBullet.GetComponent<Rigidbody>().useGravity = false;
            fireCount += 1;
            // For example, three shots after a refill make fireCount 3 and bulletsLeft 27, and a
            // refill resets fireCount to 0.
            bulletsLeft = 30 - fireCount;

            Vector3 forward = FirePoint.transform.TransformDirection(Vector3.forward);
            // The static WeaponSpeed scales both the fire and reload clips, so it changes fire
            // rate and reload time together.
            Anim[fire.name].speed = WeaponSpeed;
            Anim[reload.name].speed = WeaponSpeed;
            Debug.DrawRay(FirePoint.transform.position, forward, Color.red);
            // The ray runs straight ahead from the fire point, separate from the bullet's flight,
            // and only a collider named Terrain gets FireOnLand at the hit point.
            if (Physics.Raycast(FirePoint.transform.position, forward, out hit))
            {
                if (hit.collider.name == "Terrain")
                {
                    GameObject.Instantiate(FireOnLand, hit.point, hit.collider.transform.rotation);
                    print("There is something in front of the object! " + hit.collider.name);
                }
            }
        }
    }
}
