/*
 * Moves an enemy upward at 0.02 per frame until its y reaches 1, then sends it along negative z at
 * 0.04 per frame. Player bullets, bombs and slashes lower its hp. The killing hit adds score and
 * combo to Player and destroys the enemy.
 */
using UnityEngine;

public class Enemy_09 : MonoBehaviour
{

    public GameObject bullet;
    public GameObject effect00, effect01, effect02, effect03;
    public float cnt = 0;
    private int _cnt;
    public int hp = 20;
    public int _score = 100;

    Vector3 vec = Vector3.zero;

    // Use this for initialization
    void Start()
    {
        vec.y = 0.02f;
        // Replaces the 20 from the field initializer or inspector with 50 when the enemy starts.
        hp = 50;
    }

    // Update is called once per frame
    void Update()
    {
        // Once y reaches 1, vec.y becomes 0, so y stays there and both checks remain true on later
        // frames. Starting from y = 0, the climb takes about 50 frames.
        if (transform.position.y >= 1f)
        {
            vec.y = 0;

        }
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
            // Bomb damage counts only while the static Bigban.Dec flag is true, and no hit effect
            // is spawned for it.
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
            // The bonus reads _comb_cnt right after it is set to 240, so it is _score times (1 +
            // 240 / 100).
            Player.score += (int)(_score * (1 + (Player._comb_cnt / 100)));
            Destroy(gameObject);
        }
    }
}
