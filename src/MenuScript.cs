using UnityEngine;

/// <summary>
/// The main menu's car choice: carcounter is the selected car, and only that car is shown.
/// </summary>
public class MenuScript : MonoBehaviour {
	public static int carcounter;
	public GameObject[] cars;

	void Start () {
		ShowSelectedCar();
	}

	// Steps to the next car, no further than the last.
	public void NextCarButton () {
		if(carcounter < cars.Length - 1){
			carcounter++;
			ShowSelectedCar();
		}
	}

	// Steps to the previous car, no further than the first.
	public void PreviousCarButton () {
		if(carcounter > 0){
			carcounter--;
			ShowSelectedCar();
		}
	}

	void ShowSelectedCar () {
		for(int i = 0; i < cars.Length; i++){
			cars[i].SetActive(i == carcounter);
		}
	}
}
