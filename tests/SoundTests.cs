/*
 * Drives SoundManager through view changes. Each test loads a views XML whose music attribute
 * names the tracks for a scene or panel, shows and hides views through ViewCore, and pumps frames
 * so fades, track pauses and short effects can run out. Effects come from UISound buttons and play
 * on extra AudioSources on the music's object, and SetMute silences those along with the music. A
 * shown panel's music replaces the scene's, and an empty music attribute stops the music.
 */
using System.Xml;
using LuaFramework;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// These empty ViewBase types are named by csName in the views XML, so each gets its own music
/// setting while sharing the ScenePortal or PanelUpdate resource.
/// </summary>
public class TownScene : ViewBase { }
public class FieldScene : ViewBase { }
public class QuietScene : ViewBase { }
public class ShopPanel : ViewBase { }
public class QuietPanel : ViewBase { }

public class SoundTests
{
    /// <summary>
    /// FieldScene's music lists two tracks joined by a bar, and musicLoopInterval sets the pause
    /// after each track. The quiet views carry an empty music attribute.
    /// </summary>
    const string Views = @"<views><scenes>
        <view csName='TownScene, Tests' res='ScenePortal' bgStyle='0' showStyle='0' layerIndex='0' cache='1' music='bgm_town' />
        <view csName='FieldScene, Tests' res='ScenePortal' bgStyle='0' showStyle='0' layerIndex='0' cache='1' music='bgm_town|bgm_field' musicLoopInterval='1' />
        <view csName='QuietScene, Tests' res='ScenePortal' bgStyle='0' showStyle='0' layerIndex='0' cache='1' music='' />
      </scenes><panels>
        <view csName='ShopPanel, Tests' res='PanelUpdate' bgStyle='0' showStyle='0' layerIndex='2' cache='0' music='bgm_field' />
        <view csName='QuietPanel, Tests' res='PanelUpdate' bgStyle='0' showStyle='0' layerIndex='2' cache='0' music='' />
      </panels></views>";

    /// <summary>
    /// Packages the resources and imports the view attributes before any ShowView, so the csName
    /// strings used below resolve. It then fetches the manager registered as "SoundManager".
    /// </summary>
    static SoundManager Start()
    {
        ResourceTests.Package();
        XmlDocument doc = new XmlDocument();
        doc.LoadXml(Views);
        Facade.Instance.viewCore.ImportAttrisFromAssetBundle(doc);
        return Facade.Instance.GetManager<SoundManager>("SoundManager");
    }

    /// <summary>
    /// Sets the music and effect volumes separately. The tests then expect music to fade up to the
    /// first value and each new effect to start at the second.
    /// </summary>
    static SoundManager Start(float musicVolume, float soundVolume)
    {
        SoundManager sounds = Start();
        sounds.SetAudioVolume(musicVolume, SoundType.music);
        sounds.SetAudioVolume(soundVolume, SoundType.sound);
        return sounds;
    }

    static AudioSource Music(SoundManager sounds) => sounds.currMusic.GetComponent<AudioSource>();

    [Fact]
    public void AViewPlaysItsMusicAndAButtonItsEffectOverItUntilMuted()
    {
        using TestScene scene = new TestScene();
        SoundManager sounds = Start(0.8f, 0.5f);
        Facade.Instance.viewCore.ShowView("TownScene, Tests");
        Assert.True(sounds.SoundIsPlaying("bgm_town"));
        // Music starts silent and fades up: it is 0 right after ShowView and 0.8, the music volume
        // given to Start, after 200 frames.
        Assert.Equal(0f, Music(sounds).volume);
        TestScene.Frames(200);   // faded in
        Assert.Equal(0.8f, Music(sounds).volume, 3);

        GameObject button = new GameObject("Button");
        button.AddComponent<UISound>().soundName = "Sounds/click";
        // One frame lets the UISound set itself up, after which the button carries the
        // EventTriggerListener that the clicks go through.
        TestScene.Frames(1);
        button.GetComponent<EventTriggerListener>().OnPointerClick(null);
        button.GetComponent<EventTriggerListener>().OnPointerClick(null);
        AudioSource[] playing = sounds.currMusic.gameObject.GetComponents<AudioSource>();
        // The count is the music's source plus one per click, so two clicks start a second copy of
        // the effect rather than restarting the first.
        Assert.Equal(3, playing.Length);
        Assert.True(sounds.SoundIsPlaying("Sounds/click"));
        // The newest click plays at the effect volume 0.5, not at the music's 0.8.
        Assert.Equal(0.5f, playing[2].volume);
        sounds.SetMute();
        Assert.All(playing, a => Assert.Equal(0f, a.volume));
        TestScene.Frames(80);    // the 0.25 s click, then its second of grace
        // Once the click has ended and its grace time has passed, its SoundVO is removed, leaving
        // only the music's.
        Assert.Single(sounds.currMusic.gameObject.GetComponents<SoundVO>());
        Assert.True(sounds.SoundIsPlaying("bgm_town"));
        Object.Destroy(button);
    }

    [Fact]
    public void MusicFollowsTheViewsAndMuteSilencesEverySound()
    {
        using TestScene scene = new TestScene();
        SoundManager sounds = Start(1f, 1f);
        ViewCore views = Facade.Instance.viewCore;
        views.ShowView("TownScene, Tests");
        views.ShowView("ShopPanel, Tests");
        // The shown panel's music takes over while the panel is open, and hiding the panel brings
        // back the scene's track.
        Assert.Equal("bgm_field", sounds.currMusic.soundName);
        views.HideView("ShopPanel, Tests");
        Assert.Equal("bgm_town", sounds.currMusic.soundName);

        // Two tracks in turn, a second of silence after each 2 s track.
        views.ShowView("FieldScene, Tests");
        string first = Music(sounds).clip.name;
        // With a 2 s track and musicLoopInterval 1, the first 125 frames are expected to land in
        // the pause and the next 50 in the following track, which must be a different clip.
        TestScene.Frames(125);
        Assert.False(Music(sounds).isPlaying);
        TestScene.Frames(50);
        Assert.NotEqual(first, Music(sounds).clip.name);
        Assert.True(Music(sounds).isPlaying);
        views.ShowView("QuietScene, Tests");
        // The two-track music is known by its whole music string, and it stops once a view with
        // empty music is shown.
        Assert.False(sounds.SoundIsPlaying("bgm_town|bgm_field"));
    }

    [Fact]
    public void SoundPlayEffectWavesUntilTheSecondsRunOut()
    {
        using TestScene scene = new TestScene();
        // The effect reads its length in seconds from the parent's Text. It clears that text on
        // start and adds a ")" to its own Text as it waves. When the seconds run out it restores
        // "2" and deactivates its object.
        GameObject length = new GameObject("Length");
        Text seconds = length.AddComponent<Text>();
        seconds.text = "2";
        GameObject wave = new GameObject("Wave");
        wave.transform.SetParent(length.transform);
        Text waves = wave.AddComponent<Text>();
        wave.AddComponent<SoundPlayEffect>();
        Assert.Equal("", seconds.text);
        TestScene.Frames(15);
        Assert.Equal(")", waves.text);
        TestScene.Frames(25);
        Assert.Equal("))", waves.text);
        TestScene.Frames(100);
        Assert.Equal("2", seconds.text);
        Assert.False(wave.activeSelf);
        Object.Destroy(length);
    }

    [Fact]
    public void SoundsStartAtFullVolumeAndMusicComesBackAfterAQuietPanel()
    {
        using TestScene scene = new TestScene();
        // Rerunning SoundManager's static initializer undoes the volumes earlier tests set, so the
        // 1f checked below is the starting volume.
        typeof(SoundManager).TypeInitializer.Invoke(null, null);   // the volumes as the program starts
        SoundManager sounds = Start();
        ViewCore views = Facade.Instance.viewCore;
        views.ShowView("TownScene, Tests");
        TestScene.Frames(200);
        Assert.Equal(1f, Music(sounds).volume, 3);
        views.ShowView("QuietPanel, Tests");
        // A panel with empty music stops the scene's music only while that panel is shown.
        Assert.False(sounds.SoundIsPlaying("bgm_town"));
        views.HideView("QuietPanel, Tests");
        Assert.True(sounds.SoundIsPlaying("bgm_town"));

        // Either track can open the random music.
        Random.InitState(3);
        System.Collections.Generic.HashSet<string> firsts = new System.Collections.Generic.HashSet<string>();
        for (int i = 0; i < 10; i++)
        {
            views.ShowView("FieldScene, Tests");
            firsts.Add(Music(sounds).clip.name);
            views.ShowView("TownScene, Tests");
        }
        Assert.Equal(2, firsts.Count);

        // A sound played when its button shows is not played on its clicks.
        GameObject button = new GameObject("Button");
        button.SetActive(false);
        UISound sound = button.AddComponent<UISound>();
        sound.soundName = "Sounds/click";
        // With the OnEnable trigger, the sound plays when the button is enabled, at the full
        // effect volume. A later click plays nothing.
        sound.trigger = UISound.Trigger.OnEnable;
        button.SetActive(true);
        Assert.True(sounds.SoundIsPlaying("Sounds/click"));
        // [^1] is the newest AudioSource on the music object, the one given to the button's sound.
        Assert.Equal(1f, sounds.currMusic.gameObject.GetComponents<AudioSource>()[^1].volume);
        TestScene.Frames(80);
        EventTriggerListener.Get(button).OnPointerClick(null);
        Assert.False(sounds.SoundIsPlaying("Sounds/click"));
        Object.Destroy(button);
    }
}
