/*
 * The static constructor builds a singleton on first use of the type: a persistent GameObject with
 * one AudioSource for one-shot effects and one for looping background music. Clips are loaded from
 * Resources under Musics/, and the sound and music switches are read from Data. Effects play only
 * while soundOn is set. playBgMusic picks the fight or normal track and remembers the choice, so
 * updateMusic can restart the same track after the setting changes. Collision effects are looked
 * up by integer key in a dictionary filled by initCollisionAudios.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class SoundManager : MonoBehaviour
{
    public static SoundManager instance;
    static SoundManager()
    {
        // Resources
        GameObject obj = new GameObject("SoundManager");
        DontDestroyOnLoad(obj);
        instance = obj.AddComponent<SoundManager>();
        // Two AddComponent calls give two separate sources, so effects and background music play
        // independently.
        instance.oneShotAudio = obj.AddComponent<AudioSource>();
        instance.bgAudio = obj.AddComponent<AudioSource>();

        instance.click = Resources.Load("Musics/click") as AudioClip;
        instance.bg_normal = Resources.Load("Musics/bg_normal") as AudioClip;
        instance.weaponAttack = Resources.Load("Musics/weaponAttack") as AudioClip;
        instance.bodyAttack = Resources.Load("Musics/bodyAttack") as AudioClip;
        instance.body = Resources.Load("Musics/body") as AudioClip;
        instance.weaponCollision = Resources.Load("Musics/weaponCollision") as AudioClip;

        instance.coinCollect = Resources.Load("Musics/coin") as AudioClip;

        instance.bg_fight = Resources.Load("Musics/bg_fight") as AudioClip;

        instance.bgAudio.clip = instance.bg_normal;
        instance.bgAudio.loop = true;

        // Must follow the clip loads, because Add stores the clip references as they are at this
        // moment.
        instance.initCollisionAudios();

        // Read only once here; after Data changes these switches, updateSound or updateMusic must
        // be called.
        instance.soundOn = Data.getSoundOn();
        instance.musicOn = Data.getMusicOn();
    }

    /// <summary>
    /// Dictionary.Add throws on a duplicate key, so each key may be added only once.
    /// </summary>
    private void initCollisionAudios()
    {
        // 小人体身碰撞
        collision.Add(11, body);
        collision.Add(12, body);
        collision.Add(13, bodyAttack);
        collision.Add(14, bodyAttack);
        collision.Add(15, weaponAttack);
        collision.Add(16, bodyAttack);

        // 攻击身体
        collision.Add(22, body);
        collision.Add(23, bodyAttack);
        collision.Add(24, bodyAttack);
        collision.Add(25, weaponAttack);
        collision.Add(26, bodyAttack);

        // 武器身体
        collision.Add(33, bodyAttack);
        collision.Add(34, weaponAttack);
        collision.Add(35, weaponAttack);
        collision.Add(36, bodyAttack);

        // 武器武器
        collision.Add(44, weaponCollision);
        collision.Add(45, weaponCollision);
        collision.Add(46, weaponCollision);

        collision.Add(55, weaponCollision);
        collision.Add(56, weaponCollision);

        // 神脚
        collision.Add(66, bodyAttack);
    }

    public void updateSound()
    {
        soundOn = Data.getSoundOn();
    }

    public void updateMusic()
    {
        musicOn = Data.getMusicOn();

        // Restarts whichever track was last requested; if music is now off, playBgMusic just stops
        // it.
        playBgMusic(bgMusicFight);
    }

    public void noSlowdown()
    {
        bgAudio.pitch = 1.0f;
        oneShotAudio.pitch = 1.0f;
    }

    public void playBgMusic(bool fight)
    {
        // Recorded before the musicOn check so the choice is kept even while music is off.
        bgMusicFight = fight;
        bgAudio.Stop();

        if (!musicOn) return;

        if (fight) bgAudio.clip = bg_fight;
        else bgAudio.clip = bg_normal;
        bgAudio.Play();
    }

    public bool isBgPlaying()
    {
        return bgAudio.isPlaying;
    }

    /// <summary>
    /// Pause and UnPause keep the playback position, whereas playBgMusic stops and starts from the
    /// beginning.
    /// </summary>
    public void bgPause()
    {
        bgAudio.Pause();
    }

    public void bgResume()
    {
        bgAudio.UnPause();
    }

    public void playClick()
    {
        if (!soundOn) return;
        oneShotAudio.PlayOneShot(click);
    }

    public void pauseSound()
    {
        oneShotAudio.Pause();
    }

    public void resumeSound()
    {
        oneShotAudio.UnPause();
    }

    public void stopCurrentSound()
    {
        // Any exception from Stop is ignored.
        try {
            oneShotAudio.Stop();
        }
        catch (Exception) { }
    }

    Dictionary<int, AudioClip> collision = new Dictionary<int, AudioClip>();
    public void playCollision(int index)
    {
        if (!soundOn) return;
        // Checked after soundOn, so with sound on an index not added in initCollisionAudios throws
        // KeyNotFoundException.
        oneShotAudio.PlayOneShot(collision[index]);
    }

    public void playCoinCollection()
    {
        if (!soundOn) return;
        oneShotAudio.PlayOneShot(coinCollect);
    }

    private AudioSource oneShotAudio;
    private AudioSource bgAudio;

    private AudioClip bg_fight;
    private AudioClip bg_normal;

    private AudioClip click;
    private AudioClip weaponCollision;
    private AudioClip weaponAttack;
    private AudioClip bodyAttack;
    private AudioClip body;

    private AudioClip coinCollect;

    private bool soundOn;
    private bool musicOn;
    /// <summary>
    /// Last fight flag passed to playBgMusic, reused by updateMusic.
    /// </summary>
    private bool bgMusicFight;
}
