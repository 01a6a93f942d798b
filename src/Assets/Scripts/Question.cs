/*
 * Holds one quiz question: its text, an ArrayList of answers and the index of the correct answer,
 * read and replaced through plain getters and setters. The Serializable attribute lets binary
 * serialization include it.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Question 
{
    private string theQuestion;
	private ArrayList theAnwsers;
	private int correctAnswer;

    //Constructor
	public Question()
	{
		
	}

	/// <summary>
	/// Keeps the caller's list object itself, so later changes to that list show up here.
	/// </summary>
	public void setUpQuestion(string ques, ArrayList answers, int correct)
	{
		theQuestion = ques;
		theAnwsers = answers;
		correctAnswer = correct;
	}

	public void printQuestion()
	{
		string anwsersToString = string.Empty;

		for(int i = 0; i < theAnwsers.Count; i++)
		{
			anwsersToString += "( " + theAnwsers[i] + " )";
		}
		Debug.Log("Q: " + theQuestion + ", Ans: " + correctAnswer + ", the Answers: " + anwsersToString);
	}

	public string getQuestion()
	{
		return theQuestion;
	}

	public ArrayList getAnwsers()
	{
		return theAnwsers;
	}

	public int getCorrect()
	{
		return correctAnswer;
	}

	public void setCorrectAnswer(int correctAns)
	{
		correctAnswer = correctAns;
	}

	public void setAnwsers(ArrayList newAnswers)
	{
		theAnwsers = newAnswers;
	}

	public void setQuestion(string newQuestion)
	{
		theQuestion = newQuestion;
	}

}
