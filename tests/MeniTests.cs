/*
 * Checks state that outlives a scene through the PlayerPrefs file: a race result entered by name
 * appears in the menu's table, and the slider's volume carries into the race, where the slider
 * only moves once the countdown is over and the game is paused.
 */
using UnityEngine;
using Xunit;

/// <summary>The menu scene's high score table, and the volume that every scene shares.</summary>
public class MeniTests : Igra
{
    [Fact]
    public void RezultatIzTrkeStojiUTabeliMenija()
    {
        Trka("wait 10", "touch cilj", "type Ana", "click dalje");
        Meni();
        ZaustaviVremeNaCiljuMeniVersion meni = Skripta<ZaustaviVremeNaCiljuMeniVersion>();
        Assert.False(meni.highScor.activeSelf);

        Igraj("click tabela");
        Assert.True(meni.highScor.activeSelf);
        Assert.False(meni.samMeni.activeSelf);
        Assert.Equal("Ana", meni.basBasIme.text);
        // Ten seconds of waiting minus the 3 s before the race timer starts gives 7 s.
        Assert.Equal("0 м 7 с", meni.basBasVreme.text);
        Assert.Equal("", meni.basBasIme1.text);

        Igraj("click nazad");
        Assert.False(meni.highScor.activeSelf);
        Assert.True(meni.samMeni.activeSelf);
    }

    [Fact]
    public void SlajderMenjaJacinuIPamtiJe()
    {
        Meni();
        Assert.Equal(0.5f, AudioListener.volume);

        Igraj("slider 0.3");
        Assert.Equal(0.3f, AudioListener.volume);
        Assert.Equal(0.3f, PlayerPrefs.GetFloat("vrednostSlidera"));

        Trka();
        Assert.Equal(0.3f, AudioListener.volume);
        Assert.StartsWith("Ne moze", Igraj("slider 0.8"));
        Igraj("wait 4", "press Escape", "slider 0.8");
        Assert.Equal(0.8f, AudioListener.volume);
    }
}
