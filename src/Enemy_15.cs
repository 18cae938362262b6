/*
 * Moves an enemy in the x-y plane at a constant 0.05 units per frame, steering by the angle _cnt,
 * which climbs from 0.5 toward 1 radian, and drops a bullet prefab every 201 frames. Player
 * bullets, bombs and slashes lower its 30 hp. The killing hit adds score and combo to Player and
 * destroys it.
 */
using UnityEngine;

public class Enemy_15 : MonoBehaviour
{

    public GameObject bullet;
    public GameObject effect00, effect01, effect02, effect03;
    public float cnt = 0;
    public int _bomb_Cnt;

    public int hp = 30;
    public int _score = 250;
    Vector3 vec = Vector3.zero;
    private float _cnt = 0.5f;
    private float _cnt_0 = 0.01f;




    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // With sin on x and cos on y, at _cnt 0.5 the step is about (-0.024, -0.044), mostly along
        // negative y. At _cnt 1 it becomes about (-0.042, -0.027).
        vec.x = (-Mathf.Sin(_cnt)) * 0.05f;
        vec.y = (-Mathf.Cos(_cnt)) * 0.05f;
        _cnt += _cnt_0;
        // About 50 frames in, _cnt reaches 1 and the step becomes -0.0001, so _cnt then falls very
        // slowly and the heading barely changes.
        if(_cnt >= 1)
        {
           
            _cnt_0 *= -0.01f;
        }
        if (_cnt <= 0)
        {
           
            _cnt_0 *= -0.01f;
        }
        transform.position += vec;

        // Starting from 0, _bomb_Cnt counts to 200, so a shot comes every 201 frames.
        if (_bomb_Cnt >= 200)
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
