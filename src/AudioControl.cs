/*
 * Keeps one persistent audio object that owns the game's music and sound-effect sources and
 * switches them on or off. The on/off choices are stored as the strings "true" or "false" in
 * PlayerPrefs under "musicVolume" and "sfxVolume". On Start and after each scene load it finds the
 * scene's game manager, background and button images by tag, then reapplies the stored choices to
 * volumes and button sprites. The toggles flip a choice, save it and update volumes. City ambience
 * depends on the music flag, the SFX flag, the background's name and whether the tutorial is
 * complete.
 */
using UnityEngine;
using UnityEngine.UI;


public class AudioControl : MonoBehaviour
{
    GameManager gameManager;
    /// <summary>
    /// Set by the first Awake; Awake compares against it so that one object persists across scene
    /// loads.
    /// </summary>
    private static AudioControl instance;
    //Turns Music On and OFF//
    public string musicOn;
    public string sfxOn;

    //Volume of Music
    private float musicVolume;

    //Volume of SFX/
    private float sfxVolume;

    //Volume of City SFX;
    private float cityVolume;

    /// <summary>
    /// The background object; its name decides whether city ambience is audible while music is off.
    /// </summary>
    GameObject bgLocation;
    //Image for music button
    Image musicButtonText;
    Image sfxButtonText;

    //Image Assets for buttons
    public Sprite MusicButtonOn;
    public Sprite MusicButtonOff;
    public Sprite sfxButtonOn;
    public Sprite sfxButtonOff;


    //==================AUDIO SOURCES======================//

    public AudioSource swishSFX;
    public AudioSource netSFX;
    public AudioSource fireSFX;
    public AudioSource countdownSFX;
    public AudioSource buzzerSFX;
    public AudioSource whistleSFX;
    public AudioSource coinSFX;
    public AudioSource manyCoinsSFX;
    public AudioSource frontRimSFX;
    public AudioSource backRimSFX;
    public AudioSource backboardSFX;
    public AudioSource bounceHighSFX;
    public AudioSource bounceMedSFX;
    public AudioSource bounceLowSFX;
    public AudioSource buttonClickSFX;
    public AudioSource beepSFX;
    public AudioSource bgMusic;
    public AudioSource bgMusicTimed;
    public AudioSource citySFX;

    /// <summary>
    /// Defaults in effect before PlayerPrefs are read: both flags on, music and city ambience at
    /// 0.1, full-volume effects at 1.
    /// </summary>
    public AudioControl()
    {
        musicOn = "true";
        sfxOn = "true";
        musicVolume = .1f;
        sfxVolume = 1f;
        cityVolume = .1f;
    }
    /// <summary>
    /// A copy that wakes after the first one destroys its whole GameObject, so the first instance's
    /// sources keep playing across scenes.
    /// </summary>
    public void Awake()
    {
        if (instance != null && instance != this)
            Destroy(this.gameObject);
        else
        {
            instance = this;
            DontDestroyOnLoad(this.gameObject);
        }
    }
    //Turns off music for tutorular level until its over//


    public void OnLevelWasLoaded(int level)
    {
        // Scene objects change on each load, so the references are found again here; every scene
        // needs objects tagged gameManager, background, musicButton and sfxButton, or the casts
        // and lookups throw.
        gameManager = (GameManager)GameObject.FindWithTag("gameManager").GetComponent("GameManager"); bgLocation = GameObject.FindWithTag("background");
        musicButtonText = ((GameObject)GameObject.FindWithTag("musicButton")).GetComponent(typeof(Image)) as Image;
        sfxButtonText = ((GameObject)GameObject.FindWithTag("sfxButton")).GetComponent(typeof(Image)) as Image;


        // GetString returns an empty string for a missing key, so on first run the else branch
        // turns music on and stores "true" in the field.
        musicOn = PlayerPrefs.GetString("musicVolume");
        if (musicOn == "false")
        {
            bgMusic.volume = 0;
            musicButtonText.overrideSprite = MusicButtonOff;
        }
        else
        {
            musicOn = "true";
            bgMusic.volume = musicVolume;
            musicButtonText.overrideSprite = MusicButtonOn;
        }
        // As with music, any value other than "false", including an empty one, turns effects on.
        sfxOn = PlayerPrefs.GetString("sfxVolume");
        if (sfxOn == "false")
            sfxTurnOff();

        else
            sfxTurnOn();

        // Runs after the SFX branch, so until TutorialComplete exists it overrides both: music is
        // silenced and city ambience is set to 0.1 whatever the stored choices are.
        if (!PlayerPrefs.HasKey("TutorialComplete"))
        {
            bgMusic.volume = 0;
            citySFX.volume = cityVolume;
        }

    }
    /// <summary>
    /// Repeats the level-load sequence for the first scene; a change to one copy must be made in
    /// the other too.
    /// </summary>
    public void Start()
    {
        gameManager = (GameManager)GameObject.FindWithTag("gameManager").GetComponent("GameManager"); bgLocation = GameObject.FindWithTag("background");
        musicButtonText = ((GameObject)GameObject.FindWithTag("musicButton")).GetComponent(typeof(Image)) as Image;
        sfxButtonText = ((GameObject)GameObject.FindWithTag("sfxButton")).GetComponent(typeof(Image)) as Image;


        musicOn = PlayerPrefs.GetString("musicVolume");
        if (musicOn == "false")
        {
            bgMusic.volume = 0;
            musicButtonText.overrideSprite = MusicButtonOff;
        }
        else
        {
            musicOn = "true";
            bgMusic.volume = musicVolume;
            musicButtonText.overrideSprite = MusicButtonOn;
        }

        sfxOn = PlayerPrefs.GetString("sfxVolume");
        if (sfxOn == "false")
            sfxTurnOff();

        else
            sfxTurnOn();

        if (!PlayerPrefs.HasKey("TutorialComplete"))
        {
            bgMusic.volume = 0;
            citySFX.volume = cityVolume;
        }




    }

    /// <summary>
    /// The click plays before the switch, at the current effects volume. Example: music on, effects
    /// on, background City_Park_Night(Clone): music goes to 0 and city ambience to 0.1; toggling
    /// back mutes the ambience again.
    /// </summary>
    public void toggleMusic()
    {
        buttonClickSFX.Play();
        if (musicOn == "false")
        {
            bgMusic.volume = musicVolume;
            musicOn = "true";
            PlayerPrefs.SetString("musicVolume", "true");
            musicButtonText.overrideSprite = MusicButtonOn;
            // With effects off, the ambience is left as it is: sfxTurnOff has already set it to 0.
            if (sfxOn == "true")
                citySFX.volume = 0;
        }
        else
        {
            bgMusic.volume = 0;
            musicOn = "false";
            PlayerPrefs.SetString("musicVolume", "false");
            musicButtonText.overrideSprite = MusicButtonOff;
            if (sfxOn == "true")
                if (bgLocation.name == "City_Park_Day(Clone)" || bgLocation.name == "City_Park_Night(Clone)")
                    citySFX.volume = cityVolume;
                else
                    citySFX.volume = 0;
        }
    }
    /// <summary>
    /// The click plays after the switch, so turning effects off is silent and turning them on is
    /// heard at 0.1.
    /// </summary>
    public void toggleSFX()
    {
        if (sfxOn == "false")
        {
            sfxTurnOn();
            sfxOn = "true";
            PlayerPrefs.SetString("sfxVolume", "true");
        }
        else
        {
            sfxTurnOff();
            sfxOn = "false";
            PlayerPrefs.SetString("sfxVolume", "false");
        }
        buttonClickSFX.Play();
    }
    /// <summary>
    /// Each source gets a fixed level. Only swish, whistle, coin and many-coins follow sfxVolume.
    /// This does not change sfxOn; callers set it themselves.
    /// </summary>
    public void sfxTurnOn()
    {
        swishSFX.volume = sfxVolume;
        netSFX.volume = .5f;
        fireSFX.volume = .5f;
        whistleSFX.volume = sfxVolume;
        coinSFX.volume = sfxVolume;
        manyCoinsSFX.volume = sfxVolume;
        frontRimSFX.volume = .5f;
        backRimSFX.volume = .25f;
        backboardSFX.volume = .25f;
        bounceHighSFX.volume = .25f;
        bounceMedSFX.volume = .25f;
        bounceLowSFX.volume = .25f;
        buzzerSFX.volume = .1f;
        countdownSFX.volume = .1f;
        buttonClickSFX.volume = .1f;
        beepSFX.volume = .25f;
        // City ambience is audible here only when music is off and the background is a city park
        // clone; otherwise it is 0.
        if (musicOn == "false")
            if (bgLocation.name == "City_Park_Day(Clone)" || bgLocation.name == "City_Park_Night(Clone)")
                citySFX.volume = cityVolume;
            else
                citySFX.volume = 0;

        else
            citySFX.volume = 0;

        sfxButtonText.overrideSprite = sfxButtonOn;


    }

    /// <summary>
    /// Volumes are zeroed rather than stopping the sources, so Play calls elsewhere still run,
    /// silently.
    /// </summary>
    public void sfxTurnOff()
    {
        swishSFX.volume = 0;
        netSFX.volume = 0;
        fireSFX.volume = 0;
        whistleSFX.volume = 0;
        coinSFX.volume = 0;
        manyCoinsSFX.volume = 0;
        frontRimSFX.volume = 0;
        backRimSFX.volume = 0;
        backboardSFX.volume = 0;
        bounceHighSFX.volume = 0;
        bounceMedSFX.volume = 0;
        bounceLowSFX.volume = 0;
        buzzerSFX.volume = 0;
        countdownSFX.volume = 0;
        buttonClickSFX.volume = 0;
        beepSFX.volume = 0;
        citySFX.volume = 0;

        sfxButtonText.overrideSprite = sfxButtonOff;

    }

    /// <summary>
    /// Does nothing while music is off. Otherwise the timed track starts at musicVolume and the
    /// regular track stops.
    /// </summary>
    public void playTimedMusic()
    {
        if (musicOn == "true")
        {
            bgMusicTimed.Play();
            bgMusicTimed.volume = musicVolume;
            bgMusic.Stop();
        }
    }

    /// <summary>
    /// Play restarts the regular track from its beginning, not from where playTimedMusic stopped
    /// it.
    /// </summary>
    public void stopTimedMusic()
    {
        if (musicOn == "true")
        {
            bgMusicTimed.Stop();
            bgMusic.Play();
        }
    }




}
