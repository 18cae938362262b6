/*
 * Slides an enemy right at 0.04 per frame until x is 3 or more. It then drifts slowly left while
 * it advances along negative z. Its 30 hp falls to player bullets, bombs and slashes, and the
 * killing hit adds score and combo to Player and destroys it.
 */
using UnityEngine;

public class Enemy_13 : MonoBehaviour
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
        // Starting at x = 0, the turn comes after 75 frames.
        vec.x = 0.04f;

    }

    // Update is called once per frame
    void Update()
    {

        // Once x falls back below 3 this check goes false, but vec is not reset, so the slow
        // leftward drift continues.
        if (transform.position.x >= 3f)
        {
            vec.x = -0.01f;
            vec.z = -0.02f;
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
            // Bomb damage applies only while the static Bigban.Dec is true.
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
