/*
 * Each test gets a new Scene from the field initializer, because xUnit builds one instance per
 * test, but static values such as Time.timeScale and SceneManager.loadingScene are shared.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class GameTests
{
    readonly Scene scene = new();

    [Fact]
    public void OnlyThePlayerCollectsGemsEachShowingAnotherFactOfTheFile()
    {
        scene.CollectGem(scene.other);
        Assert.False(scene.panel.gameObject.activeSelf);
        var shown = Enumerable.Range(0, 5).Select(_ => { scene.CollectGem(scene.player); return scene.tmp.text; }).ToList();
        Assert.Equal(scene.panel.JsonData.Data.Select(entry => entry.Fact).Order(), shown.Order());
        Assert.True(scene.panel.gameObject.activeSelf);
        scene.CollectGem(scene.player);
        // A sixth collection can only repeat a fact already shown.
        Assert.Contains(scene.tmp.text, shown);
    }

    [Fact]
    public void TheQuizShowsAnEntryOnShuffledButtonsAndPausesUntilAnswered()
    {
        for (int i = 0; i < 5; i++)
            scene.CollectGem(scene.player);
        // Twenty rounds give the shuffle many chances to place the buttons in other orders.
        for (int quiz = 0; quiz < 20; quiz++)
        {
            scene.panel.startTest();
            var entry = scene.panel.JsonData.Data.Single(entry => entry.Question == scene.tmp.text);
            // The first answer of an entry always goes to the right-answer text, the other two to
            // the wrong ones.
            Assert.Equal(entry.Ansvers, new[] { scene.rtmp.text, scene.wtmp1.text, scene.wtmp2.text });
            // Whatever the order, the three buttons take heights -150, -100 and -50.
            Assert.Equal(new[] { -150f, -100f, -50f }, new[] { scene.rbtn, scene.wbtn1, scene.wbtn2 }.Select(button => button.gameObject.transform.localPosition.y).Order());
        }
        Assert.False(scene.continueButton.gameObject.activeSelf);
        Assert.Equal(0, Time.timeScale);
        scene.panel.result();
        Assert.True(scene.continueButton.gameObject.activeSelf);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void OnlyThePlayerEntersTheHouse()
    {
        scene.EnterHouse(scene.other);
        Assert.Null(SceneManager.loadingScene);
        scene.EnterHouse(scene.player);
        Assert.Equal("House", SceneManager.loadingScene);
    }
}
