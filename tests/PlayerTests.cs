using System.Collections.Generic;
using System.IO;
using Xunit;

// the quiz player on the default quiz, driven through the example's host
public class PlayerTests
{
	private const string nextQuestion = "click 1624 86";
	private const string backToMain = "click 1624 259";
	/// <summary>
	/// These are the y pixels of the answer rows, A first, so index i clicks answer i.
	/// </summary>
	private static string[] answerRows = { "896", "810", "713", "637", "551", "464" };

	private static Host openPlayer()
	{
		Host host = new Host(Directory.CreateTempSubdirectory().FullName);
		host.command("click 328 540");
		return host;
	}

	// the default quiz's question with this text
	private static Question find(string text)
	{
		// A fresh default quiz is read each time, so the player may ask its questions in any
		// order.
		Quiz quiz = new Quiz();
		quiz.setUpQuiz("quizQuestions");
		foreach (Question q in quiz.getTheQuiz())
		{
			if (q.getQuestion() == text)
			{ return q; }
		}
		return null;
	}

	// job 8: every question once, right or wrong, then the end and back to the main menu
	[Fact]
	public void playerAsksEachQuestionOnceThenReturnsToTheMainMenu()
	{
		Host host = openPlayer();
		HashSet<string> asked = new HashSet<string>();
		// The default quiz has five questions.
		for (int i = 0; i < 5; i++)
		{
			Question q = find(host.read("Question"));
			Assert.True(asked.Add(q.getQuestion()));
			Assert.Equal("A: " + q.getAnwsers()[0], host.read("Answer1"));

			// right on the first question, wrong on the others
			int answer = i == 0 ? q.getCorrect() : (q.getCorrect() + 1) % q.getAnwsers().Count;
			host.command("click 474 " + answerRows[answer]);
			Assert.Equal(i == 0 ? "Correct!!" : "Incorrect.", host.read("FeedBack"));
			Assert.Equal("Next Question", host.read("NextQuestion"));
			host.command(nextQuestion);
		}

		Assert.Equal("End of quiz =)", host.read("FeedBack"));
		Assert.Equal("", host.read("Question"));
		Assert.Equal("Back to Main Menu", host.read("BackToMain"));
		host.command(backToMain);
		Assert.Equal("RunQuiz", host.scene);
	}

	// a letter the question lacks (no default question has six answers), Next before an answer and Back before the end do nothing
	[Fact]
	public void playerIgnoresClicksThatDoNotApply()
	{
		Host host = openPlayer();
		// The whole screen is compared, so a change to any field fails the test.
		string before = host.screen();
		host.command("click 474 464");
		host.command(nextQuestion);
		host.command(backToMain);
		Assert.Equal(before, host.screen());
	}
}
