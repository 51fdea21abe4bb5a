/*
 * Drives the main menu through Play's commands: panel swaps and the sliding options scene, and the
 * start buttons that load the bus selection. It also checks the outside links, the mute and tilt
 * settings as later scenes see them, the ad messages and the downloaded banner. Checks read scene
 * objects, saved PlayerPrefs and the console text that Play captures.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuTests : Play
{
    [Fact]
    public void PanelsSwapAndSlideAndTheStartButtonsLoadTheBusSelection()
    {
        Do("click AboutUS");
        Assert.True(Active("AboutMenu"));
        Assert.False(Active("HomeMenu"));
        Do("click AboutBack", "click Settings");
        Assert.True(Active("OptionsMenu"));
        Do("click OptionBack");
        Assert.True(Active("HomeMenu"));
        Assert.False(Active("OptionsMenu"));

        // Setting slides the options scene to y 208 within a second, and back returns it to 800.
        Do("click Setting", "wait 1");
        Assert.Equal(208, Find("OptionScene").transform.position.y, 0.01);
        Do("click back", "wait 1");
        Assert.Equal(800, Find("OptionScene").transform.position.y, 0.01);

        Do("click Startt");
        Assert.Equal(1, Application.loadedLevel);
        // From the selection, Back returns to the menu, and StartBtn loads level 1 just as Startt
        // does.
        Do("click Back", "click StartBtn");
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void LinksOpenTheirUrls()
    {
        Do("click AboutUS", "click Twitter", "click Facebook", "click GPlus", "click AboutBack",
            "click Settings", "click Rate", "click MoreGames");
        Assert.Contains("OpenURL https://twitter.com/SampleGamesDev", Printed);
        Assert.Contains("OpenURL https://www.facebook.com/samplegamesdev/", Printed);
        Assert.Contains("OpenURL https://plus.google.com/", Printed);
        // Rate and MoreGames both open the store link; splitting on it yields one more piece than
        // there are matches, so 2 means two openings.
        Assert.Equal(2, Printed.Split("OpenURL https://play.google.com/store/").Length - 1);
    }

    [Fact]
    public void MuteSilencesTheNextSceneAndUnMuteBringsTheSoundBack()
    {
        // Mute is saved as 1 and switches off the next scene's camera listener; UnMute turns it
        // back on.
        Do("click Settings", "click Mute", "click OptionBack", "click Startt");
        Assert.Equal(1, PlayerPrefs.GetInt("Mute"));
        Assert.False(Get<AudioListener>("Camera").enabled);
        Do("click Back", "click Settings", "click UnMute", "click OptionBack", "click Startt");
        Assert.True(Get<AudioListener>("Camera").enabled);
    }

    [Fact]
    public void TiltFlipsIsStoredAndSetsTheCarControllerInTheDrive()
    {
        Do("click Settings", "click Tilt");
        Assert.Equal(1, PlayerPrefs.GetInt("tilt"));
        Assert.Equal("tilt", Get<RawImage>("Tilt").texture.name);
        Do("click Tilt");
        Assert.Equal(0, PlayerPrefs.GetInt("tilt"));
        Assert.Equal("touch", Get<RawImage>("Tilt").texture.name);
        // A third click leaves tilt on, so the drive's car controller steers by accelerometer in
        // mobile mode.
        Do("click Tilt", "click OptionBack");
        ToDrive();
        Assert.True(RCCCarControllerV2.agent.useAccelerometerForSteer);
        Assert.True(RCCCarControllerV2.agent.mobileController);
    }

    [Fact]
    public void AnInterstitialLoadedInTheMenuIsShownOnceAndTheDriveShowsAUnityAd()
    {
        Assert.Contains("Ads: interstitial loaded", Printed);
        ToDrive();
        Assert.Contains("Ads: interstitial shown", Printed);
        Assert.Contains("Ads: Unity ad shown", Printed);
        Do("click Pause", "wait 1", "click MainMenu");
        Assert.Contains("Ads: no interstitial loaded", Printed);
    }

    [Fact]
    public void TheBannerShowsTheDownloadOrTheDefaultImageWhenItFails()
    {
        string file = Path.GetTempFileName();
        File.WriteAllText(file, "banner");
        // Starting with a file URI as banner source names the texture after that URI; a missing
        // file falls back to the default banner.
        Program.Start(new Uri(file).AbsoluteUri);
        Do("wait 0.1");
        Assert.StartsWith(new Uri(file).AbsoluteUri, Get<RawImage>("Banner").texture.name);

        Program.Start(new Uri(file + ".missing").AbsoluteUri);
        Do("wait 0.1");
        Assert.Equal("default banner", Get<RawImage>("Banner").texture.name);
    }
}
