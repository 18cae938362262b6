/*
 * Moves one enemy along negative z while it sways sideways, turns it toward the object tagged
 * Player, and fires a bullet prefab along its facing every 61 frames. Hits from player bullets,
 * bombs and slashes lower hp. The hit that takes hp to zero or below adds a flat score plus a
 * combo bonus to the static Player fields, then destroys the enemy.
 */
using UnityEngine;

public class Enemy_08 : MonoBehaviour
{

    private GameObject _player;
    public GameObject bullet;
    public GameObject effect00, effect01, effect02, effect03;
    public float cnt = 0;
    private int cnt1;
    public int hp = 20;
    public int _score = 100;
    Vector3 vec = Vector3.zero;
    /// <summary>
    /// Sway phase in radians. It starts at 0.02 and grows by 0.01 per frame, so sin changes sign
    /// near 3.14 and the sway reverses after about 312 frames.
    /// </summary>
    private float _cnt = 0.02f;


    // Use this for initialization
    void Start()
    {
        vec.z = -0.01f;
        // Overrides both the field initializer and any inspector value, so this enemy always
        // starts with 50 hp.
        hp = 50;
        // Looked up once here and read on every Update, so a Player-tagged object must exist when
        // Start runs.
        _player = GameObject.FindGameObjectWithTag("Player");
    }

    // Update is called once per frame
    void Update()
    {

        vec.x = -Mathf.Sin(_cnt) * 0.05f;
        _cnt += 0.01f;
        transform.position += vec;


        // プレイヤーの位置に向かうベクトルを計算。
        Vector3 gap = _player.transform.position - transform.position;

        // 時間をかけてプレイヤーの位置に向かって回転。
        transform.rotation = Quaternion.Slerp(
             transform.rotation, Quaternion.LookRotation(gap), 0.1f);// 回転のスピード(0～1.0f)

        // cnt1 counts from 0 to 60, so a shot fires on every 61st frame and the counter restarts.
        if (cnt1 >= 60)
        {
            Instantiate(bullet, transform.position, transform.rotation);
            cnt1 = 0;

        }
        else
        {
            cnt1++;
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
            // Damage comes from the Bullet component on the collider. The bullet object is then
            // destroyed, while a slash is left in place.
            hp = hp - s.Damege;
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
            hp = hp - s.Damege;
        }
        if (hp <= 0)
        {
            Instantiate(effect03, transform.position, transform.rotation);
            Player.score += _score;
            Player._comb +=1;
            Player._comb_cnt = 240;
            // _comb_cnt was just set to 240, so the bonus is always _score times (1 + 240 / 100),
            // added on top of the flat _score above.
            Player.score += (int)(_score * (1 + (Player._comb_cnt/100)));
            Destroy(gameObject);
        }
    }
}
