/*
 * Turns the egg into its broken sprite when BrokeEgg is called, then after 0.3 seconds spawns a
 * Chicken prefab in its place and destroys the egg, with a sound at each step.
 */
using UnityEngine;
using System.Collections;

public class EggManager : MonoBehaviour
{
    public Sprite egg_broke;
    public AudioClip[] audioGroup;
    public GameObject Chicken, ChickenGroup;
    private GameObject go;

    void Start()
    {
        // Loading from Resources here replaces any sprite assigned in the inspector.
        egg_broke = Resources.Load("egg_broke", typeof(Sprite)) as Sprite;
    }
    public void BrokeEgg()
    {
        this.transform.GetComponent<SpriteRenderer>().sprite = egg_broke;
        // audioGroup needs at least four clips, since indices 2 and 3 are played.
        AudioSource.PlayClipAtPoint(audioGroup[2],this.transform.position);
        StartCoroutine(CreateChicken());
    }
    IEnumerator CreateChicken()
    {
        yield return new WaitForSeconds(0.3f);
        Instantiate(Chicken, this.transform.position, Quaternion.identity);
        AudioSource.PlayClipAtPoint(audioGroup[3], this.transform.position);
        Destroy(this.gameObject);
    }
}
