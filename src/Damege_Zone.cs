using UnityEngine;

/// <summary>
/// Damage zone behind the player. An enemy that breaks through into it is removed and lowers the
/// player's HP by damege: blue zones do 0, yellow ones damage and red ones heavy damage.
/// </summary>
public class Damege_Zone : MonoBehaviour
{
	public int damege = 10;

	void OnTriggerEnter(Collider col)
	{
		//突破してきた敵
		if(col.gameObject.CompareTag("Enemy") || col.gameObject.CompareTag("Enemy_L"))
		{
			Player._HP -= damege;
			if(damege > 0)
			{
				Player._Damege = true;
			}
			Destroy(col.gameObject);
		}
	}
}
