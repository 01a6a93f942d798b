using UnityEngine;
using UnityEngine.SceneManagement; //Remember to add this in i guess

public class BuildMainScreen : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	public void Update () {

		//if you press the escape key, the app will quit
		if (Input.GetKeyDown (KeyCode.Escape)) 
		{
			Application.Quit();
		}
	
		//this is to check mouse button input
		if (Input.GetMouseButtonDown(0))
		{
			//we are using this as the box collider dont pick up when the ray casts outside the bounds of the object
			Vector3 v = CastRayToWorld();

			//To see the coordinates and check if its working correctly, go to Console
			Debug.Log(v);

			// You could have whatever you want here but remember the vector coords must be right
			if(v.x > -8.7f && v.x < -0.9f && v.y < 4.0 && v.y > 3.0 )
			{
				//this is how you load a new scene, insert new name below "";
				SceneManager.LoadScene ("CreateQuiz");
				Debug.Log ("Hit create");
			}

			if( (v.x > 0.4f && v.x < 8.6f ) && (v.y < 4.0f && v.y > 3.0f ) )
			{
				//this is how you load a new scene, insert new name below "";
				SceneManager.LoadScene ("CreateQuiz");
				Debug.Log ("Hit Load");
			}

			if( (v.x > -4.7f && v.x < 4.7f ) && (v.y > -1.5f && v.y < -0.1f ) )
			{
				Debug.Log ("Hit Delete");
				// With the saved file gone, the next loadQuiz builds the quiz from the
				// quizQuestions text resource.
				System.IO.File.Delete(Application.persistentDataPath + "/quizzleFile.dat");
			}
		}
	}

	/// <summary>
	/// Returns the point one unit along the camera ray through the mouse. No collider is tested, so
	/// the button rectangles in Update are checked against this point's x and y.
	/// </summary>
	public Vector3 CastRayToWorld() //this is the function, it takes in the touch coords, casts a ray and returns the hit as v
	{
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		Vector3 hitpos = ray.origin + ray.direction * 1f;
		return hitpos;
	} //then just call the function from above using Vector3 v = CastRayToWorld();
}
