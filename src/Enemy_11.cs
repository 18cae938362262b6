/*
 * Moves an enemy along negative z at 0.02 per frame while it weaves in x, stepping left first and
 * reversing every 241 frames. Its 20 hp falls to player bullets, bombs and slashes, and the
 * killing hit adds score and combo to Player and destroys it.
 */
using UnityEngine;

public class Enemy_11 : MonoBehaviour
{

    public GameObject bullet;
    public GameObject effect00, effect01, effect02, effect03;
    public float cnt = 0;
    private int _cnt;
    public int hp = 20;
    public int _score = 200;
    Vector3 vec = Vector3.zero;

    // Use this for initialization
    void Start()
    {
        vec.z = -0.02f;
        // The negative start makes the first 240-frame leg cover 4.8 units toward negative x.
        vec.x = -0.02f;
    }

    // Update is called once per frame
    void Update()
    {

        if (_cnt >= 240)
        {
            // Flipping the sign keeps the step at 0.02 while reversing its direction.
            vec.x *= -1;
            _cnt = 0;
        }
        else
        {
            _cnt++;
        }
        if (transform.position.y >= 1f)
        {
            // Nothing here changes y, so this triggers only if the enemy begins at y 1 or higher.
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
            // Bomb damage applies only while the static Bigban.Dec flag is true.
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
