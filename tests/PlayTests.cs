/*
 * Each case boots the title scene afresh and plays one line through Play.Run. It then checks three
 * things: the printed text, the z positions of root pipes joined by spaces, and whether the quit
 * flag matches a trailing exitGame.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class PlayTests
{
    [Theory]
    [InlineData("PlayGame Space", "Score 0 Player (0, 5, 0)", "")]
    [InlineData("PlayGame 253", "", "-116")]
    [InlineData("PlayGame 123 Middle", "Score 1 Player", "-124")]
    [InlineData("PlayGame 123 Pipe Space", "GameOver (0, 0, 0) Player (0, 0, 0)", "-123")]
    [InlineData("PlayGame 122 Escape 60", "Menu", "-124")]
    [InlineData("PlayGame Escape 9 backToGame 121", "Score 0 Player", "-125")]
    [InlineData("PlayGame 123 Middle Pipe restartedGame Space", "Score 0 Player (0, 5, 0)", "")]
    [InlineData("PlayGame Escape restartedGame 122", "", "-125")]
    [InlineData("exitGame", "", "")]
    [InlineData("PlayGame Escape exitGame", "", "")]
    public void WordsPlay(string words, string shown, string pipesAt)
    {
        // These statics outlive a case, so they are reset before each boot.
        Time.timeScale = 1;
        Application.quitting = false;
        Play.Boot();
        // An empty expected string is contained in any output, so such cases check only pipes and
        // quitting.
        Assert.Contains(shown, Play.Run(words));
        var pipes = SceneManager.roots.Where(g => g.tag == "Pipe").Select(p => p.transform.position.z);
        Assert.Equal(pipesAt, string.Join(" ", pipes));
        Assert.Equal(words.EndsWith("exitGame"), Application.quitting);
    }
}
