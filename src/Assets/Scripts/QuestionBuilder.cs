/*
 * Edits a quiz on screen. Start loads the quiz from the save file, or sets up a new one, then
 * shows the question at currentPlace in the input fields and marks its correct answer with
 * sprites. Each left click becomes a world point that is tested against fixed rectangles acting as
 * buttons: arrows move between questions, add and remove change the quiz, A–F pick the correct
 * answer, save writes the file and another loads the RunQuiz scene. saveQuestion copies the fields
 * into the current question before most moves, while setAnswers and setCorrectPic copy the current
 * state back to the screen.
 */
using UnityEngine;
using System.Collections;
using System;
using UnityEngine.UI;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using UnityEngine.SceneManagement;

public class QuestionBuilder : MonoBehaviour
{
	/// <summary>
	/// Replaced by the deserialized quiz in loadQuiz when the save file exists.
	/// </summary>
	private Quiz Quiz = new Quiz();

	public InputField Question;
	public InputField Answer1;
	public InputField Answer2;
	public InputField Answer3;
	public InputField Answer4;
	public InputField Answer5;
	public InputField Answer6;
	public InputField quizTitle;

	public Sprite Incorrect;
	public Sprite Correct;
	public Sprite Nothing;

	public SpriteRenderer ACorrect;
	public SpriteRenderer BCorrect;
	public SpriteRenderer CCorrect;
	public SpriteRenderer DCorrect;
	public SpriteRenderer ECorrect;
	public SpriteRenderer FCorrect;

	/// <summary>
	/// Same list object the current question holds, so saveQuestion edits that question's answers
	/// in place.
	/// </summary>
	private ArrayList currentAnswers;
	private Question currentQuestion;
	private int currentCorrectAnswer;

	/// <summary>
	/// Index of the shown question; the navigation branches keep it at or above 0 and stop the up
	/// arrow at getQuizSize()-1.
	/// </summary>
	private int currentPlace;

	// Use this for initialization
	void Start () 
	{
		// Runs before any read of Quiz because it may swap in a whole new Quiz object.
		loadQuiz();
		currentPlace = 0;

		currentQuestion = Quiz.returnAQuestion(currentPlace);
		Question.text = currentQuestion.getQuestion();
		currentAnswers = currentQuestion.getAnwsers();
		currentCorrectAnswer = currentQuestion.getCorrect();


		quizTitle.text = Quiz.getTitle();

		setAnswers();
		setCorrectPic();
	}

	public void loadQuiz()
	{
		// The same path that saveQuiz writes and the main screen's delete area removes.
		if(File.Exists(Application.persistentDataPath + "/quizzleFile.dat") )
		{
			BinaryFormatter bf = new BinaryFormatter();
			bf.Binder = new QuizSerializationBinder();
			FileStream file = File.Open(Application.persistentDataPath + "/quizzleFile.dat", FileMode.Open);
			Quiz = (Quiz)bf.Deserialize(file);
			file.Close();
		}
		else
		{
			Quiz.setUpQuiz("quizQuestions");
		}
	}

	public void saveQuiz()
	{
		BinaryFormatter bf = new BinaryFormatter();
		// FileMode.Create truncates an existing file, so each save rewrites the whole quiz.
		FileStream file = File.Open(Application.persistentDataPath + "/quizzleFile.dat", FileMode.Create);
		bf.Serialize (file, Quiz);
		file.Close();
	} 
	
	// Update is called once per frame
	public void Update () 
	{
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

			if( (v.x > 4.0f && v.x < 5.2f ) && (v.y > 3.0f && v.y < 4.4f ) ) //down arrow
			{

				// At the first question the click is ignored, and unlike the up arrow nothing is
				// saved first.
				if(currentPlace == 0)
				{ return; }

				saveQuestion();
				Quiz.saveQuestion(currentQuestion, currentPlace);
				currentPlace--;

				currentQuestion = Quiz.returnAQuestion(currentPlace);
				Question.text = currentQuestion.getQuestion();
				currentAnswers = currentQuestion.getAnwsers();
				currentCorrectAnswer = currentQuestion.getCorrect();

				setAnswers();
				setCorrectPic();
			}

			if( (v.x > 5.8f && v.x < 7.1f ) && (v.y > 3.0f && v.y < 4.4f ) ) //up arrow
			{
				// Saves before the bounds check, so field edits reach currentQuestion even when
				// already at the last question.
				saveQuestion();

				if(currentPlace == Quiz.getQuizSize() -1 ) 
				{ return; }

				currentPlace++;

				currentQuestion = Quiz.returnAQuestion(currentPlace);
				Question.text = currentQuestion.getQuestion();
				currentAnswers = currentQuestion.getAnwsers();
				currentCorrectAnswer = currentQuestion.getCorrect();

				setAnswers();
				setCorrectPic();
			}

			if( (v.x > -0.7f && v.x < 0.5f ) && (v.y > 3.0f && v.y < 4.4f ) ) //add
			{	
				saveQuestion();
				Debug.Log("ADD");
				Quiz.addNewQuestion();

				// Jumps to the last index and shows the question there.
				currentPlace = Quiz.getQuizSize()-1;
				currentQuestion = Quiz.returnAQuestion(currentPlace);
				Question.text = currentQuestion.getQuestion();
				currentAnswers = currentQuestion.getAnwsers();
				currentCorrectAnswer = currentQuestion.getCorrect();

				setAnswers();
				setCorrectPic();
			}

			if( (v.x > 1.1f && v.x < 2.3f ) && (v.y > 3.0f && v.y < 4.4f ) ) //remove
			{	
				// With one question left nothing is removed: the fields are cleared and marker A
				// is set, and currentQuestion only takes the cleared text at the next
				// saveQuestion.
				if(Quiz.getQuizSize() == 1)
				{
					Answer1.text = string.Empty;
					Answer2.text = string.Empty;
					Answer3.text = string.Empty;
					Answer4.text = string.Empty;
					Answer5.text = string.Empty;
					Answer6.text = string.Empty;
					Question.text = string.Empty;
					currentCorrectAnswer = 0;
					setCorrectPic();
				}
				else if(currentPlace == Quiz.getQuizSize()-1)
				{
					// Removing the last question shows the one before it, then removes the old
					// index. Example: size 3, place 2 shows index 1 and removes index 2.
					currentPlace--;
					currentQuestion = Quiz.returnAQuestion(currentPlace);
					Question.text = currentQuestion.getQuestion();
					currentAnswers = currentQuestion.getAnwsers();
					currentCorrectAnswer = currentQuestion.getCorrect();

					setAnswers();
					setCorrectPic();
					Quiz.removeQuestion(currentPlace+1);
				}
				else
				{
					Quiz.removeQuestion(currentPlace);
					currentQuestion = Quiz.returnAQuestion(currentPlace);
					Question.text = currentQuestion.getQuestion();
					currentAnswers = currentQuestion.getAnwsers();
					currentCorrectAnswer = currentQuestion.getCorrect();

					setAnswers();
					setCorrectPic();
				}
			}

			if( (v.x > 7.4f && v.x < 8.1f ) && (v.y > 0.5f && v.y < 1.2f ) ) // A
			{	
				// Each of A–F sets its index 0–5 on the question, saves the fields and redraws the
				// markers.
				currentCorrectAnswer = 0;
				currentQuestion.setCorrectAnswer(currentCorrectAnswer);
				saveQuestion();
				setCorrectPic();
			}

			if( (v.x > 7.4f && v.x < 8.1f ) && (v.y > -0.5f && v.y < 0.2f ) ) //B
			{	
				currentCorrectAnswer = 1;
				currentQuestion.setCorrectAnswer(currentCorrectAnswer);
				saveQuestion();
				setCorrectPic();
			}

			if( (v.x > 7.4f && v.x < 8.1f ) && (v.y > -1.5f && v.y < -.8f ) ) //c
			{	
				currentCorrectAnswer = 2;
				currentQuestion.setCorrectAnswer(currentCorrectAnswer);
				saveQuestion();
				setCorrectPic();
			}

			if( (v.x > 7.4f && v.x < 8.1f ) && (v.y > -2.5f && v.y < -1.8f ) ) //d
			{	
				currentCorrectAnswer = 3;
				currentQuestion.setCorrectAnswer(currentCorrectAnswer);
				saveQuestion();
				setCorrectPic();
			}

			if( (v.x > 7.4f && v.x < 8.1f ) && (v.y > -3.5f && v.y < -2.8f ) ) //e
			{	
				currentCorrectAnswer = 4;
				currentQuestion.setCorrectAnswer(currentCorrectAnswer);
				saveQuestion();
				setCorrectPic();
			}

			if( (v.x > 7.4f && v.x < 8.1f ) && (v.y > -4.5f && v.y < -3.8f ) ) //f
			{	
				currentCorrectAnswer = 5;
				currentQuestion.setCorrectAnswer(currentCorrectAnswer);
				saveQuestion();
				setCorrectPic();
			}

			if( (v.x > 7.5f && v.x < 8.6f ) && (v.y > 1.6f && v.y < 2.9f ) ) //save 
			{	
				// Field text goes into the question before the whole quiz is written to disk.
				saveQuestion();
				saveQuiz();

			}

			if( (v.x > 7.4f && v.x < 8.6f ) && (v.y > 3.1f && v.y < 4.3f ) ) //main
			{
				// Neither saveQuestion nor saveQuiz runs here, so edits since the last save click
				// are not written.
				SceneManager.LoadScene ("RunQuiz");	
			}
		}
	}

	/// <summary>
	/// Copies the question field and all answer fields into currentQuestion; the answer list can
	/// grow but never shrinks.
	/// </summary>
	public void saveQuestion()
	{
		currentQuestion.setQuestion(Question.text);
		currentQuestion.setCorrectAnswer(currentCorrectAnswer);

		// Each check uses the running count, so a field is appended only when every earlier slot
		// already exists. Example: count 2, Answer3 holds "x": "x" is appended and the count
		// becomes 3.
		if(currentAnswers.Count < 1 && Answer1.text != string.Empty)
		{ currentAnswers.Add(Answer1.text); }
		if(currentAnswers.Count < 2 && Answer2.text != string.Empty)
		{ currentAnswers.Add(Answer2.text); }
		if(currentAnswers.Count < 3 && Answer3.text != string.Empty)
		{ currentAnswers.Add(Answer3.text); }
		if(currentAnswers.Count < 4 && Answer4.text != string.Empty)
		{ currentAnswers.Add(Answer4.text); }
		if(currentAnswers.Count < 5 && Answer5.text != string.Empty)
		{ currentAnswers.Add(Answer5.text); }
		if(currentAnswers.Count < 6 && Answer6.text != string.Empty)
		{ currentAnswers.Add(Answer6.text); }

		// Each existing slot i is then overwritten by field i+1, so a cleared field is stored as
		// an empty string rather than removed.
		for(int i = 0; i < currentAnswers.Count; i++)
		{
			if(i == 0)
			{ currentAnswers[i] = Answer1.text; }

			if(i == 1)
			{ currentAnswers[i] = Answer2.text; }

			if(i == 2)
			{ currentAnswers[i] = Answer3.text; }

			if(i == 3)
			{ currentAnswers[i] = Answer4.text; }

			if(i == 4)
			{ currentAnswers[i] = Answer5.text; }

			if(i == 5)
			{ currentAnswers[i] = Answer6.text; }
		}

		currentQuestion.setAnwsers(currentAnswers);
	}

	/// <summary>
	/// Writes each answer into its field, then blanks the fields past the count.
	/// </summary>
	public void setAnswers()
	{
		for(int i = 0; i < currentAnswers.Count; i++)
		{
			if(i == 0)
			{ Answer1.text = (string)currentAnswers[i]; }

			if(i == 1)
			{ Answer2.text = (string)currentAnswers[i]; }

			if(i == 2)
			{ Answer3.text = (string)currentAnswers[i]; }

			if(i == 3)
			{ Answer4.text = (string)currentAnswers[i]; }

			if(i == 4)
			{ Answer5.text = (string)currentAnswers[i]; }

			if(i == 5)
			{ Answer6.text = (string)currentAnswers[i]; }
		}

		// Only one branch runs: count 4 blanks Answer5 and Answer6. Counts of 0 or 1 also fall
		// here, so Answer1 and Answer2 keep their old text wherever the loop wrote nothing.
		if(currentAnswers.Count < 3)
		{
			Answer3.text = string.Empty;
			Answer4.text = string.Empty;
			Answer5.text = string.Empty;
			Answer6.text = string.Empty;
		}
		else if (currentAnswers.Count < 4)
		{
			Answer4.text = string.Empty;
			Answer5.text = string.Empty;
			Answer6.text = string.Empty;
		}
		else if (currentAnswers.Count < 5)
		{
			Answer5.text = string.Empty;
			Answer6.text = string.Empty;
		}
		else if (currentAnswers.Count < 6)
		{
			Answer6.text = string.Empty;
		}



	}

	/// <summary>
	/// Puts Correct on the marker at currentCorrectAnswer and Incorrect on the other five; values
	/// outside 0–5 change no marker.
	/// </summary>
	public void setCorrectPic()
	{
		if(currentCorrectAnswer == 0)
		{ 
			ACorrect.sprite = Correct;
			BCorrect.sprite = Incorrect;
			CCorrect.sprite = Incorrect;
			DCorrect.sprite = Incorrect;
			ECorrect.sprite = Incorrect;
			FCorrect.sprite = Incorrect;
		}

		if(currentCorrectAnswer == 1)
		{ 
			ACorrect.sprite = Incorrect;
			BCorrect.sprite = Correct;
			CCorrect.sprite = Incorrect;
			DCorrect.sprite = Incorrect;
			ECorrect.sprite = Incorrect;
			FCorrect.sprite = Incorrect;
		}

		if(currentCorrectAnswer == 2)
		{ 
			ACorrect.sprite = Incorrect;
			BCorrect.sprite = Incorrect;
			CCorrect.sprite = Correct;
			DCorrect.sprite = Incorrect;
			ECorrect.sprite = Incorrect;
			FCorrect.sprite = Incorrect;
		}

		if(currentCorrectAnswer == 3)
		{ 
			ACorrect.sprite = Incorrect;
			BCorrect.sprite = Incorrect;
			CCorrect.sprite = Incorrect;
			DCorrect.sprite = Correct;
			ECorrect.sprite = Incorrect;
			FCorrect.sprite = Incorrect;
		}

		if(currentCorrectAnswer == 4)
		{ 
			ACorrect.sprite = Incorrect;
			BCorrect.sprite = Incorrect;
			CCorrect.sprite = Incorrect;
			DCorrect.sprite = Incorrect;
			ECorrect.sprite = Correct;
			FCorrect.sprite = Incorrect;
		}

		if(currentCorrectAnswer == 5)
		{ 
			ACorrect.sprite = Incorrect;
			BCorrect.sprite = Incorrect;
			CCorrect.sprite = Incorrect;
			DCorrect.sprite = Incorrect;
			ECorrect.sprite = Incorrect;
			FCorrect.sprite = Correct;
		}
	}

	/// <summary>
	/// Returns the point one unit along the camera ray through the mouse, with no collider test;
	/// Update compares its x and y with the button rectangles.
	/// </summary>
	public Vector3 CastRayToWorld() //this is the function, it takes in the touch coords, casts a ray and returns the hit as v
	{
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		Vector3 hitpos = ray.origin + ray.direction * 1f;
		return hitpos;
	} //then just call the function from above using Vector3 v = CastRayToWorld();
}
