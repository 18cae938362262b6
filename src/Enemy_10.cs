/*
 * Moves an enemy along negative z at 0.02 per frame while it zigzags in x, reversing the x step
 * every 241 frames. Player bullets, bombs and slashes take hp from 30. The killing hit adds score
 * and combo to Player and destroys the enemy.
 */
using UnityEngine;

public class Enemy_10 : MonoBehaviour
{

    public GameObject bullet;
    public GameObject effect00, effect01, effect02, effect03;
    public float cnt = 0;
    private int _cnt;
    public int hp = 30;
    public int _score = 200;
    Vector3 vec = Vector3.zero;

    // Use this for initialization
    void Start()
    {
        vec.z = -0.02f;
        vec.x = 0.02f;
    }

    // Update is called once per frame
    void Update()
    {
        // The counter is checked before the move, so the first leg lasts 240 frames at +0.02,
        // which is 4.8 units in x, and each later leg lasts 241 frames.
        if (_cnt >= 240)
        {
            vec.x *= -1;
            _cnt = 0;
        }
        else
        {
            _cnt++;
        }
        // vec.y is never set, so this fires only when the enemy already sits at y 1 or above, and
        // it then doubles the forward speed to 0.04.
        if (transform.position.y >= 1f)
        {
            vec.z = -0.04f;

        }
        transform.position += vec;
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
            // Bomb contact is ignored unless the static Bigban.Dec is true.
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
            // This code leaves the slash object in place, so only hp and the two effects change.
            hp = hp - s.Damege;
        }
        if (hp <= 0)
        {
            Instantiate(effect03, transform.position, transform.rotation);
            Player.score += _score;
            Player._comb += 1;
            Player._comb_cnt = 240;
            // With _comb_cnt fixed at 240 just above, the bonus is _score times (1 + 240 / 100).
            Player.score += (int)(_score * (1 + (Player._comb_cnt / 100)));
            Destroy(gameObject);
        }
    }
}
