using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests
{
	// job 1: the right button opens the build menu, the left one the player; Escape quits
	[Fact]
	public void mainMenuOpensTheBuildMenuAndThePlayerAndEscapeQuits()
	{
		Host host = new Host(Directory.CreateTempSubdirectory().FullName);
		host.command("click 1619 540");
		Assert.Equal("BuildQuiz", host.scene);

		// A new host starts from the main menu again and sets isPlaying back to true.
		host = new Host(Directory.CreateTempSubdirectory().FullName);
		host.command("click 328 540");
		Assert.Equal("PlayQuiz", host.scene);

		host.command("key Escape");
		Assert.False(Application.isPlaying);
	}

	// job 2: Create and Load open the editor; Delete removes the saved quiz, and does no harm without one
	[Fact]
	public void buildMenuOpensTheEditorAndDeleteRemovesTheSavedQuiz()
	{
		string folder = Directory.CreateTempSubdirectory().FullName;
		Host host = new Host(folder);
		host.command("click 1619 540");
		// Delete with nothing saved has to leave the build menu open and throw nothing.
		host.command("click 960 454"); // Delete, nothing saved yet
		Assert.Equal("BuildQuiz", host.scene);

		host.command("click 442 918"); // Create
		Assert.Equal("CreateQuiz", host.scene);
		host.command("type Question Edited");
		host.command("click 1829 783"); // save
		// The save file is quizzleFile.dat in the host's data folder.
		Assert.True(File.Exists(folder + "/quizzleFile.dat"));

		host.command("click 1824 940"); // main
		host.command("click 1619 540");
		host.command("click 960 454"); // Delete
		Assert.False(File.Exists(folder + "/quizzleFile.dat"));

		host.command("click 1446 918"); // Load
		Assert.Equal("CreateQuiz", host.scene);
		// With the save deleted, Load falls back to the default quiz.
		Assert.Equal("What is the capital of France", host.read("Question"));
	}
}
