using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Xunit;

// the stand-in's state is static: one test at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class QuizTests
{
	// job 3: with no saved quiz, the scripts read the text resource quizQuestions
	[Fact]
	public void defaultQuizIsReadFromTheTextResource()
	{
		Quiz quiz = new Quiz();
		quiz.setUpQuiz("quizQuestions");

		Assert.Equal("General Knowledge", quiz.getTitle());
		Assert.Equal(5, quiz.getQuizSize());
		// The index is zero-based, so 1 is the second question.
		Question q = quiz.returnAQuestion(1);
		Assert.Equal("How many legs does a spider have", q.getQuestion());
		Assert.Equal(new[] { "Six", "Eight" }, q.getAnwsers().ToArray());
		Assert.Equal(1, q.getCorrect());
	}

	// job 7: a saved quiz comes back through QuizSerializationBinder, and any other type is refused
	[Fact]
	public void savedQuizComesBackThroughTheBinderAndOtherTypesAreRefused()
	{
		Quiz quiz = new Quiz();
		quiz.setUpQuiz("quizQuestions");
		Quiz loaded = (Quiz)saveAndLoad(quiz);

		Assert.Equal(quiz.getTitle(), loaded.getTitle());
		Assert.Equal(quiz.getQuizSize(), loaded.getQuizSize());
		for (int i = 0; i < quiz.getQuizSize(); i++)
		{
			Assert.Equal(quiz.returnAQuestion(i).getQuestion(), loaded.returnAQuestion(i).getQuestion());
			Assert.Equal(quiz.returnAQuestion(i).getAnwsers(), loaded.returnAQuestion(i).getAnwsers());
			Assert.Equal(quiz.returnAQuestion(i).getCorrect(), loaded.returnAQuestion(i).getCorrect());
		}

		// System.Version serializes but is not a quiz type, so the binder has to make Deserialize
		// throw.
		Assert.Throws<SerializationException>(() => saveAndLoad(new System.Version(1, 0)));
	}

	// written as QuestionBuilder.saveQuiz writes it, read as its loadQuiz reads it
	private static object saveAndLoad(object value)
	{
		MemoryStream file = new MemoryStream();
		// Only the reading side sets a binder. Writing takes any serializable type.
		new BinaryFormatter().Serialize(file, value);
		// The stream is rewound before reading, or Deserialize would start at its end.
		file.Position = 0;

		BinaryFormatter bf = new BinaryFormatter();
		bf.Binder = new QuizSerializationBinder();
		return bf.Deserialize(file);
	}
}
