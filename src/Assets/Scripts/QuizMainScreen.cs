using UnityEngine;
using UnityEngine.SceneManagement; 

public class QuizMainScreen : MonoBehaviour {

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

			// Scene names must match scenes in the build settings or LoadScene fails.
			if( (v.x > -7.7f && v.x < -4f ) && (v.y > -0.7f && v.y < 0.7f ) ) //sideways load
			{
				SceneManager.LoadScene ("PlayQuiz");
			}

			if( (v.x > 4.1f && v.x < 8.1f ) && (v.y > -0.7f && v.y < 0.7f ) ) //play
			{
				SceneManager.LoadScene ("BuildQuiz");
			}

		}
	}

	/// <summary>
	/// Returns the point one unit along the camera ray through the mouse. The x/y rectangles in
	/// Update are tested against it.
	/// </summary>
	public Vector3 CastRayToWorld() //this is the function, it takes in the touch coords, casts a ray and returns the hit as v
	{
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		Vector3 hitpos = ray.origin + ray.direction * 1f;
		return hitpos;
	} //then just call the function from above using Vector3 v = CastRayToWorld();
}
