/*
 * When an object tagged Player collides with this one, activates PlayerEnter_Check and deactivates
 * PlayerExit_Check.
 */
using UnityEngine;
public class PlayerEnter : MonoBehaviour
{
	public GameObject PlayerEnter_Check;
	public GameObject PlayerExit_Check;

	void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.tag =="Player")
		{
			PlayerEnter_Check.SetActive(true);
			PlayerExit_Check.SetActive(false);
		}
	}
}
