/*
 * Each Camera call moves a four-step counter. Step 0 shows Front, steps 1 and 2 hide both objects,
 * and step 3 shows Lights and wraps the counter back to 0.
 */
using UnityEngine;

public class Camera_Script2 : MonoBehaviour {

	int count;

	public GameObject Lights;
	public GameObject Front;

	public void Camera(){

		if(count==0){

			Lights.SetActive (false);
			Front.SetActive (true);

			count = count+1;
		
		}else if(count==1){

			Lights.SetActive (false);
			Front.SetActive (false);

			count = count+1;

		}else if(count==2){

			Lights.SetActive (false);
			Front.SetActive (false);

			count = count+1;


		}else if(count==3){

			Lights.SetActive (true);
			Front.SetActive (false);

			count = 0;
		}
	}

}
