/*
 * Keeps one looping background-music source alive across scene loads, and mutes or unmutes it each
 * frame from VariablesGlobales.ReproducirMusica.
 */
using System;
using UnityEngine;

[Serializable]
public class ManejadorMusicaFondo : MonoBehaviour
{
    public AudioClip SoundClip;

    private AudioSource SoundSource;

    private string Cadena;

    public virtual void Awake()
    {
        DontDestroyOnLoad(this.gameObject);
        this.SoundSource = (AudioSource)this.gameObject.AddComponent(typeof(AudioSource));
        GameObject[] array = GameObject.FindGameObjectsWithTag("ObjetoMusicaFondo");
        // When more than one object carries the ObjetoMusicaFondo tag, this copy destroys itself
        // so the music does not play twice.
        if (array.Length > 1)
        {
            Destroy(this.gameObject);
        }
    }

    public virtual void Start()
    {
        this.SoundSource.clip = this.SoundClip;
        this.SoundSource.loop = true;
        this.SoundSource.volume = 0.5f;
        if (!this.SoundSource.isPlaying)
        {
            this.SoundSource.Play();
        }
    }

    public virtual void Update()
    {
        // Checked every frame, so a change to the flag takes effect on the next frame.
        if (VariablesGlobales.ReproducirMusica)
        {
            this.SoundSource.audio.mute = false;
        }
        else
        {
            this.SoundSource.audio.mute = true;
        }
    }
}
