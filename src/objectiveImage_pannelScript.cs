/*
 * In Start, activates only the objective image for level_Manager.levelno 1, 2 or 3. For any other
 * number, all three images keep their scene state.
 */
using UnityEngine;

public class objectiveImage_pannelScript : MonoBehaviour {

	public GameObject image1;
	public GameObject image2;
	public GameObject image3;





	void Start(){
		switch(level_Manager.levelno){

			case 1:
				image1.SetActive (true);
				image2.SetActive (false);
				image3.SetActive (false);
				break;
			case 2:
				image1.SetActive (false);
				image2.SetActive (true);
				image3.SetActive (false);
				break;
			case 3:
				image1.SetActive (false);
				image2.SetActive (false);
				image3.SetActive (true);
				break;
		
		}
	}
	void Update(){
	
	}
}
