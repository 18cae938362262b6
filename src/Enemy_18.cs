/*
 * Moves an enemy toward positive x at 0.01 per frame and spawns a bullet prefab at its position
 * and rotation every 181 frames. Its 100 hp falls to player bullets, bombs while Bigban.Dec is
 * true, and slashes. The killing hit adds score and combo to Player and destroys it.
 */
using UnityEngine;

public class Enemy_18 : MonoBehaviour
{

    public GameObject bullet;
    public GameObject effect00, effect01, effect02, effect03;
    public float cnt = 0;
    public int _bomb_Cnt;

    public int hp = 100;
    public int _score = 250;
    Vector3 vec = Vector3.zero;
    private float _cnt = 0.5f;
    private float _cnt_0 = 0.01f;




    // Use this for initialization
    void Start()
    {
        // The only nonzero step component, so the enemy travels 1.8 units right between shots.
        vec.x = 0.01f;
    }

    // Update is called once per frame
    void Update()
    {

        transform.position += vec;

        // _bomb_Cnt is public, so an inspector value shifts the first shot. From 0, it fires on
        // frame 181.
        if (_bomb_Cnt >= 180)
        {
            _bomb_Cnt = 0;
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
            // The player bullet is destroyed after its damage is applied.
            Destroy(col.gameObject);

        }
        if (col.gameObject.CompareTag("Bomb"))
        {
            var s = col.GetComponent<Bigban>();
            if (Bigban.Dec == true)
            {
                // Bomb damage applies only while the static Bigban.Dec is true.
                hp = hp - s.Damege;
            }

        }
        if (col.gameObject.CompareTag("Player_Slash"))
        {
            var s = col.GetComponent<Slash>();
            Instantiate(effect01, transform.position, transform.rotation);
            Instantiate(effect02, transform.position, transform.rotation);
            // Slash hits spawn two effects and leave the slash object in place.
            hp = hp - s.Damege;
        }
        if (hp <= 0)
        {
            Instantiate(effect03, transform.position, transform.rotation);
            Player.score += _score;
            Player._comb += 1;
            Player._comb_cnt = 240;
            // The bonus uses _comb_cnt just set to 240, so it is _score times (1 + 240 / 100).
            Player.score += (int)(_score * (1 + (Player._comb_cnt / 100)));
            Destroy(gameObject);
        }
    }
}
