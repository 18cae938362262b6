/*
 * Keeps an enemy in place and spawns a bullet prefab at its position and rotation every 181
 * frames. With 100 hp it absorbs player bullets, bomb damage while Bigban.Dec is true, and
 * slashes. The hit that empties hp adds a flat _score plus a combo bonus to Player and destroys
 * the enemy.
 */
using UnityEngine;

public class Enemy_16 : MonoBehaviour
{

    public GameObject bullet;
    public GameObject effect00, effect01, effect02, effect03;
    public float cnt = 0;
    private int _bomb_Cnt;
    Quaternion tama_rotation;
    public int hp = 100;
    public int _score = 250;

   


    // Use this for initialization
    void Start()
    {
        tama_rotation.eulerAngles = new Vector3(0, 180, 0);

    }

    // Update is called once per frame
    void Update()
    {

        // _bomb_Cnt counts from 0 to 180, so the first shot comes on frame 181 and then every 181
        // frames.
        if (_bomb_Cnt >= 180)
        {
            _bomb_Cnt = 0;
            // The bullet is spawned with the enemy's own rotation.
            Instantiate(bullet, transform.position, transform.rotation);
        }
        else
        {
            _bomb_Cnt++;
        }
    }
    void OnTriggerEnter(Collider col)
    {
        // Killed already; Destroy waits for the end of the frame, so score it once.
        if (hp <= 0) return;

        if (col.gameObject.CompareTag("Player_Bullet"))
        {
            var s = col.GetComponent<Bullet>();
            Instantiate(effect00, transform.position, transform.rotation);
            hp = hp - s.Damege;
            // The player bullet is removed after dealing its Damege.
            Destroy(col.gameObject);

        }
        if (col.gameObject.CompareTag("Bomb"))
        {
            var s = col.GetComponent<Bigban>();
            if (Bigban.Dec == true)
            {
                hp = hp - s.Damege;
            }

        }
        if (col.gameObject.CompareTag("Player_Slash"))
        {
            var s = col.GetComponent<Slash>();
            Instantiate(effect01, transform.position, transform.rotation);
            Instantiate(effect02, transform.position, transform.rotation);
            // The slash stays in place after dealing its Damege.
            hp = hp - s.Damege;
        }
        if (hp <= 0)
        {
            Instantiate(effect03, transform.position, transform.rotation);
            Player.score += _score;
            Player._comb += 1;
            Player._comb_cnt = 240;
            // With _comb_cnt just set to 240, the bonus is _score times (1 + 240 / 100).
            Player.score += (int)(_score * (1 + (Player._comb_cnt / 100)));
            Destroy(gameObject);
        }
    }
}
