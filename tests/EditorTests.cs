using System.IO;
using Xunit;

// the quiz editor on the default quiz, driven through the example's host
public class EditorTests
{
	/// <summary>
	/// Buttons are hit by screen pixels on the stub's camera. For example, 1457 940 maps to about
	/// (4.60, 3.70): (1457 - 960) * 5 / 540 and (940 - 540) * 5 / 540.
	/// </summary>
	private const string previous = "click 1457 940";
	private const string next = "click 1657 940";
	private const string add = "click 949 940";
	private const string remove = "click 1144 940";
	private const string save = "click 1829 783";
	private const string main = "click 1824 940";

	private static Host openEditor(string folder)
	{
		Host host = new Host(folder);
		// The right main menu button opens BuildQuiz, and 442 918 is its Create button.
		host.command("click 1619 540");
		host.command("click 442 918");
		return host;
	}

	// job 4: it opens on the first question; next and previous keep what was typed
	[Fact]
	public void editorOpensOnTheFirstQuestionAndKeepsTypedTextThroughNextAndPrevious()
	{
		// Each test uses a fresh folder, so no quiz saved by another test is loaded and the
		// default quiz is shown.
		Host host = openEditor(Directory.CreateTempSubdirectory().FullName);
		Assert.Equal("General Knowledge", host.read("quizTitle"));
		Assert.Equal("What is the capital of France", host.read("Question"));
		Assert.Equal("Paris", host.read("Answer3"));
		Assert.Equal("Correct", host.read("CCorrect"));

		host.command("type Answer1 Lyon");
		host.command(next);
		Assert.Equal("How many legs does a spider have", host.read("Question"));
		// The spider question has only two answers, so the third field is empty.
		Assert.Equal("", host.read("Answer3"));

		host.command(previous);
		Assert.Equal("What is the capital of France", host.read("Question"));
		Assert.Equal("Lyon", host.read("Answer1"));
	}

	// job 5: add makes an empty question at the end; remove drops the question shown
	[Fact]
	public void addPutsAnEmptyQuestionAtTheEndAndRemoveDropsTheQuestionShown()
	{
		Host host = openEditor(Directory.CreateTempSubdirectory().FullName);
		host.command(remove);
		Assert.Equal("How many legs does a spider have", host.read("Question"));

		host.command(add);
		Assert.Equal("", host.read("Question"));
		Assert.Equal("", host.read("Answer1"));
		Assert.Equal("Correct", host.read("ACorrect"));
		host.command(previous);
		Assert.Equal("Who painted the Mona Lisa", host.read("Question"));

		host.command(next);
		host.command(remove); // the last one: the one before it is shown
		Assert.Equal("Who painted the Mona Lisa", host.read("Question"));
		host.command(next);
		Assert.Equal("Who painted the Mona Lisa", host.read("Question"));
	}

	// job 6: D marks the fourth answer, and only its marker shows Correct, also after next and previous
	[Fact]
	public void letterMarksTheCorrectAnswer()
	{
		Host host = openEditor(Directory.CreateTempSubdirectory().FullName);
		// This clicks D's marker. Next and previous then check that the mark survives moving away
		// and back.
		host.command("click 1797 308");
		host.command(next);
		host.command(previous);

		foreach (string letter in new[] { "A", "B", "C", "D", "E", "F" })
		{
			Assert.Equal(letter == "D" ? "Correct" : "Incorrect", host.read(letter + "Correct"));
		}
	}

	// job 7: a saved quiz opens again in a new editor and in the player
	[Fact]
	public void savedQuizOpensInANewEditorAndInThePlayer()
	{
		Host host = openEditor(Directory.CreateTempSubdirectory().FullName);
		// Four removes of the five default questions leave one. Its fields are overwritten below.
		for (int i = 0; i < 4; i++)
		{
			host.command(remove);
		}
		host.command("type Question Who painted the Night Watch");
		host.command("type Answer1 Rembrandt");
		host.command("type Answer6 Vermeer");
		host.command("click 1797 632"); // A
		host.command(save);

		host.command(main);
		host.command("click 1619 540");
		host.command("click 1446 918"); // Load
		Assert.Equal("Who painted the Night Watch", host.read("Question"));
		Assert.Equal("Vermeer", host.read("Answer6"));
		Assert.Equal("Correct", host.read("ACorrect"));

		host.command(main);
		// The left button opens the player, which now shows the saved one-question quiz instead of
		// the default one.
		host.command("click 328 540");
		Assert.Equal("Who painted the Night Watch", host.read("Question"));
		Assert.Equal("A: Rembrandt", host.read("Answer1"));
		Assert.Equal("F: Vermeer", host.read("Answer6"));
		// 474 896 is answer A's row, matching answerRows[0] in PlayerTests.
		host.command("click 474 896");
		Assert.Equal("Correct!!", host.read("FeedBack"));
	}

	// previous at the first question and next at the last stay put; the only question left is cleared, not removed
	[Fact]
	public void editorStaysAtTheEndsAndClearsTheOnlyQuestion()
	{
		Host host = openEditor(Directory.CreateTempSubdirectory().FullName);
		host.command(previous);
		Assert.Equal("What is the capital of France", host.read("Question"));

		for (int i = 0; i < 4; i++)
		{
			host.command(remove);
		}
		host.command(next);
		Assert.Equal("Who painted the Mona Lisa", host.read("Question"));

		// The only question left is cleared and stays shown, so Question becomes empty.
		host.command(remove);
		Assert.Equal("", host.read("Question"));
		Assert.Equal("", host.read("Answer3"));
		Assert.Equal("Correct", host.read("ACorrect"));
	}
}
