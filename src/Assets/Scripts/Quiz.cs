using System.Collections;
using System.Runtime.Serialization;
using UnityEngine;

[System.Serializable]
public class Quiz 
{
	private string quizTitle;

	private ArrayList theQuiz = new ArrayList();

	public Quiz()
	{

	}

	/// <summary>
	/// The first line is the title. Each later line is "question:answer,answer,...:correctIndex".
	/// Every such line, including a trailing empty one, needs three colon-separated parts or the
	/// indexing throws.
	/// </summary>
	public void setUpQuiz(string QuizFile)
	{
		TextAsset quizText = Resources.Load(QuizFile, typeof(TextAsset)) as TextAsset; //include that txt file
		string[] fileLines =quizText.text.Split('\n') ; //split the text into seperate lines

		for(int i = 0; i < fileLines.Length; i++)
		{
			string line = fileLines[i];
			if (i == 0)
			{
				quizTitle = line;
			}
			else
			{
				string[] fileSplit = line.Split(':');
				string[] theAnwsers = fileSplit[1].Split(',');
				Question q = new Question();

				string question = fileSplit[0];
				int correct = int.Parse(fileSplit[2]);
				ArrayList answers = new ArrayList();

				for(int j = 0; j < theAnwsers.Length; j++)
				{
					answers.Add(theAnwsers[j]);

					// setUpQuestion runs once, after the last answer is added.
					if(j == theAnwsers.Length-1)
					{
						q.setUpQuestion(question,answers,correct); //set up the question
					}
				}
			
				theQuiz.Add(q); // add the question to quiz
			
			}	

		}
	}

	private void printQuiz()
	{
		Debug.Log(theQuiz.Count);
		for(int i = 0; i < theQuiz.Count; i++)
		{
			Question q = (Question)theQuiz[i];
			q.printQuestion();
		}
	}

	public string getTitle()
	{
		return quizTitle;
	}

	/// <summary>
	/// Draws a question at random and removes it, so each question is given only once. Random.Range
	/// excludes max. On an empty quiz it returns 0 and the indexing throws.
	/// </summary>
	public Question returnQuestion()
	{
		int max = theQuiz.Count;
		int random = Random.Range (0, max);

		Question thisQuestion = (Question)theQuiz[random];
		theQuiz.RemoveAt(random);

		return thisQuestion;
	}

	public Question returnAQuestion(int place)
	{
		// No bounds check is made: place must be from 0 to size-1.
		return (Question)theQuiz[place];
	}

	public ArrayList getTheQuiz()
	{
		return theQuiz;
	}

	/// <summary>
	/// Chars come back in ordinal order, so "cab" becomes "abc".
	/// </summary>
	public static string Sort(string s)
	{
		char[] arr = s.ToCharArray();
		System.Array.Sort (arr);
		return new string (arr);
	}

	public int getQuizSize()
	{
		return theQuiz.Count;
	}

	public void saveQuestion(Question newQuestion, int place)
	{
		theQuiz[place] = newQuestion;
	}

	public void saveQuiz()
	{
	}

	public void removeQuestion(int place)
	{
		theQuiz.RemoveAt(place);
	}

	/// <summary>
	/// A blank question has four empty answers and correct index 0.
	/// </summary>
	public void addNewQuestion()
	{
		Question newQuestion = new Question();
		ArrayList newAnswers = new ArrayList();
		int newCorrect = 0;
		string newQuestionString = string.Empty;

		newAnswers.Add(string.Empty);
		newAnswers.Add(string.Empty);
		newAnswers.Add(string.Empty);
		newAnswers.Add(string.Empty);

		newQuestion.setUpQuestion(newQuestionString, newAnswers, newCorrect);

		theQuiz.Add(newQuestion);
	}
}

// only lets the saved quiz file bring back the types a quiz is made of
public class QuizSerializationBinder : SerializationBinder
{
	public override System.Type BindToType(string assemblyName, string typeName)
	{
		// Only the full type name is matched. The assembly name is ignored.
		if (typeName == typeof(Quiz).FullName) { return typeof(Quiz); }
		if (typeName == typeof(Question).FullName) { return typeof(Question); }
		if (typeName == typeof(ArrayList).FullName) { return typeof(ArrayList); }
		if (typeName == typeof(object[]).FullName) { return typeof(object[]); }
		if (typeName == typeof(string).FullName) { return typeof(string); }
		throw new SerializationException("Unexpected type in quiz file: " + typeName);
	}
}
