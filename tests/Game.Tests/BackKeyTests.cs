/*
 * Checks the back key on the main panel: the first Escape shows the press-again toast, a second
 * quits, and after a two-second wait a press counts as the first again.
 */
using UnityEngine;
using Xunit;

public class BackKeyTests
{
    [Fact]
    public void TwoPressesOnTheMainPanelQuit()
    {
        Session s = new Session();
        Assert.Contains("lb_toast = 한번더 누르시면 종료됩니다.", s.Do("key escape"));
        Assert.False(Application.hasQuit);
        s.Do("key escape");
        Assert.True(Application.hasQuit);
    }

    [Fact]
    public void ASecondPressAfterTwoSecondsStartsOver()
    {
        Session s = new Session();
        s.Do("key escape", "wait 2");
        Assert.Contains("lb_toast = 한번더 누르시면 종료됩니다.", s.Do("key escape"));
        Assert.False(Application.hasQuit);
        s.Do("key escape");
        Assert.True(Application.hasQuit);
    }
}
