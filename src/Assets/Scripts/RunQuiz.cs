/*
 * Plays the saved quiz one question at a time. Start loads the quiz the same way as the builder
 * and shows a question from returnQuestion with its answers lettered A–F. A click inside an answer
 * row, accepted only while questionAnswered is false and only for answers that exist, is compared
 * with the correct index, shows feedback and unlocks the next-question area. nextQuestion draws
 * another question while getQuizSize() is above zero and otherwise calls endOfQuiz, which clears
 * the screen and sets quizDone so the back-to-main area reloads the RunQuiz scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

public class RunQuiz : MonoBehaviour
{
	private Quiz Quiz = new Quiz();

	public Text Question;
	public Text Answer1;
	public Text Answer2;
	public Text Answer3;
	public Text Answer4;
	public Text Answer5;
	public Text Answer6;
	public Text FeedBack;
	public Text NextQuestion;
	public Text BackToMain;

	private ArrayList currentAnswers;
	private Question currentQuestion;
	private int currentCorrectAnswer;
	/// <summary>
	/// Set once an answer is picked; blocks further answer clicks and enables the next-question
	/// area until nextQuestion clears it.
	/// </summary>
	private bool questionAnswered;
	/// <summary>
	/// Set only by endOfQuiz; gates the back-to-main area.
	/// </summary>
	private bool quizDone;

	// Use this for initialization
	void Start () 
	{
		quizDone = false;
		questionAnswered = false;
		loadQuiz();
		// Takes the first question from returnQuestion, not by index; nextQuestion draws each
		// later one the same way.
		currentQuestion = Quiz.returnQuestion();
		Question.text = currentQuestion.getQuestion();
		currentAnswers = currentQuestion.getAnwsers();
		currentCorrectAnswer = currentQuestion.getCorrect();

		setAnswers();
	}


	public void loadQuiz()
	{
		// Reads the same save file the builder writes; without it the quiz comes from setUpQuiz.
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

	/// <summary>
	/// Prefixes each answer with its letter, then blanks the rows past the count. With 0 or 1
	/// answers the first branch blanks only rows C–F, so rows A and B keep any earlier text the
	/// loop did not overwrite.
	/// </summary>
	public void setAnswers()
	{
		for(int i = 0; i < currentAnswers.Count; i++)
		{
			if(i == 0)
			{ Answer1.text =  "A: " + currentAnswers[i]; }

			if(i == 1)
			{ Answer2.text =  "B: " + currentAnswers[i]; }

			if(i == 2)
			{ Answer3.text =  "C: " + currentAnswers[i]; }

			if(i == 3)
			{ Answer4.text =  "D: " + currentAnswers[i]; }

			if(i == 4)
			{ Answer5.text =  "E: " + currentAnswers[i]; }

			if(i == 5)
			{ Answer6.text =  "F: " + currentAnswers[i]; }
		}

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

			// Next and back-to-main share the x band 2.9–9.4 but use separate y bands, so one
			// click triggers at most one of them.
			if(questionAnswered && (v.x > 2.9f && v.x < 9.4f ) && (v.y > -4.7f && v.y < -3.7f ) ) // nextQuestion
			{
				nextQuestion();
			}

			if(quizDone && (v.x > 2.9f && v.x < 9.4f ) && (v.y > -3.0f && v.y < -2.2f ) ) // back to main
			{
				// Loading this scene again builds it anew, so Start reloads the quiz from the
				// file.
				SceneManager.LoadScene("RunQuiz");
			}

			// Answer rows share x from -9 to 0 and are stacked by y, from 3.1–3.5 down to -0.9 to
			// -0.5. Rows A and B are always live; C–F are live only when the list has that many
			// answers.
			if(!questionAnswered)
			{
				if( (v.x > -9.0f && v.x < 0.0f ) && (v.y > 3.1f && v.y < 3.5f ) ) // Anwser 1
				{
					if(currentCorrectAnswer == 0)
					{
						FeedBack.text = "Correct!!";
					}
					else
					{
						FeedBack.text = "Incorrect.";
					}
					// Locks answering for this question and shows the prompt for the next-question
					// area.
					questionAnswered = true;
					NextQuestion.text = "Next Question";
				}

				if( (v.x > -9.0f && v.x < 0.0f ) && (v.y > 2.3f && v.y < 2.7f ) ) // Anwser 2
				{
					if(currentCorrectAnswer == 1)
					{
						FeedBack.text = "Correct!!";
					}
					else
					{
						FeedBack.text = "Incorrect.";
					}
					questionAnswered = true;
					NextQuestion.text = "Next Question";
				}

				if(currentAnswers.Count >= 3)
				{
					if( (v.x > -9.0f && v.x < 0.0f ) && (v.y > 1.4f && v.y < 1.8f ) ) // Anwser 3
					{

						if(currentCorrectAnswer == 2)
						{
							FeedBack.text = "Correct!!";
						}
						else
						{
							FeedBack.text = "Incorrect.";
						}
						questionAnswered = true;
						NextQuestion.text = "Next Question";
					}
				}

				if(currentAnswers.Count >= 4)
				{
					if( (v.x > -9.0f && v.x < 0.0f ) && (v.y > 0.7f && v.y < 1.1f ) ) // Anwser 4
					{

						if(currentCorrectAnswer == 3)
						{
							FeedBack.text = "Correct!!";
						}
						else
						{
							FeedBack.text = "Incorrect.";
						}
						questionAnswered = true;
						NextQuestion.text = "Next Question";
					}
				}

				if(currentAnswers.Count >= 5)
				{
					if( (v.x > -9.0f && v.x < 0.0f ) && (v.y > -0.1f && v.y < 0.3f ) ) // Anwser 5
					{

						if(currentCorrectAnswer == 4)
						{
							FeedBack.text = "Correct!!";
						}
						else
						{
							FeedBack.text = "Incorrect.";
						}
						questionAnswered = true;
						NextQuestion.text = "Next Question";
					}
				}

				if(currentAnswers.Count >= 6)
				{
					if( (v.x > -9.0f && v.x < 0.0f ) && (v.y > -0.9f && v.y < -0.5f ) ) // Anwser 6
					{

						if(currentCorrectAnswer == 5)
						{
							FeedBack.text = "Correct!!";
						}
						else
						{
							FeedBack.text = "Incorrect.";
						}
						questionAnswered = true;
						NextQuestion.text = "Next Question";
					}
				}
			}

		}
	}

	public Vector3 CastRayToWorld() //this is the function, it takes in the touch coords, casts a ray and returns the hit as v
	{
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		Vector3 hitpos = ray.origin + ray.direction * 1f;
		return hitpos;
	} //then just call the function from above using Vector3 v = CastRayToWorld();

	void nextQuestion()
	{
		// At size 0 the quiz ends instead of drawing another question.
		if(Quiz.getQuizSize() > 0)
		{
			NextQuestion.text = string.Empty;
			FeedBack.text = string.Empty;
			questionAnswered = false;
			currentQuestion = Quiz.returnQuestion();
			Question.text = currentQuestion.getQuestion();
			currentAnswers = currentQuestion.getAnwsers();
			currentCorrectAnswer = currentQuestion.getCorrect();

			setAnswers();
		}
		else{endOfQuiz();}
	}

	/// <summary>
	/// questionAnswered stays true here, so answer rows stay locked, and a click on the now-blank
	/// next area calls nextQuestion, which ends the quiz again.
	/// </summary>
	void endOfQuiz()
	{
		Question.text = string.Empty;
		Answer1.text = string.Empty;
		Answer2.text = string.Empty;
		Answer3.text = string.Empty;
		Answer4.text = string.Empty;
		Answer5.text = string.Empty;
		Answer6.text = string.Empty;
		NextQuestion.text = string.Empty;
		BackToMain.text = "Back to Main Menu";
		FeedBack.text = "End of quiz =)";
		quizDone = true;



	}
}
