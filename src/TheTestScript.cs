/*
 * Controls a figure that spawns out of the player's direct sight and watches for line of sight.
 * Five seconds after it is first triggered, it starts snapping to just below the player whenever
 * it has the player spotted but is off screen. Touching the player blinds them for 120 seconds:
 * the body hides, the sky and fog turn black and a loop sound plays, then Reset restores the scene
 * and respawns the figure. FixedUpdate writes Spotted, Update turns Triggered into Activated and
 * ends the blind, and LateUpdate writes Visible and does the snapping. Other chasers read Spotted
 * and Activated to halt their agents.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TheTestScript : MonoBehaviour
{
    public float ActivateTimer;
    public bool Triggered;
    public bool Activated;
    public float BlindTimer;
    public bool Blinded;
    public bool Spotted;
    public bool Visible;

    Color fogColor = Color.black;

    /// <summary>
    /// Fog colour restored after a blind if a fog event is running.
    /// </summary>
    Color NormfogColor = Color.white;
    
    public Material NormSky;
    public Material blackSky;

    public GameObject Loop;
    public GameObject Body;
    public Animator Head;
    public FogEvent fogEvent;

    public Renderer TheTestRenderer;

    public Transform wanderTarget;
    public Transform player;

    public AILocationSelectorScript wanderer;

    public TheTestBlindLoop BlindLoopSound;

    private AudioSource audioDevice;

    public AudioClip aud_Activate;
    public AudioClip aud_Spotted;

    void Start()
    {
        audioDevice = GetComponent<AudioSource>();

        Activated = false;
        Blinded = false;
        Triggered = false;

        Head.SetTrigger("HeadIdle");

        // Places the figure on a hallway spot before the first frame.
        Activate();
    }

    void Update()
    {
        // The five-second count only needs Triggered, so it keeps running even after line of sight
        // is lost.
        if(ActivateTimer > 0 && Triggered == true && Activated == false)
        {
            ActivateTimer -= 1f * Time.deltaTime;
        }
        if(ActivateTimer <= 0 && Triggered == true && Activated == false)
        {
            Activated = true;
        }

        if(BlindTimer > 0 && Blinded == true)
        {
            BlindTimer -= 1f * Time.deltaTime;
        }
        // Reset also clears Activated and Triggered and moves the figure, so it has to be
        // triggered again from scratch.
        if(BlindTimer <= 0 && Blinded == true)
        {
            Reset();
            Head.SetTrigger("HeadIdle");
            Blinded = false;
        }
    }

    void FixedUpdate()
    {
        // The body stays hidden for the whole blind.
        if(Blinded == true)
            Body.SetActive(false);
        else if(Blinded == false)
            Body.SetActive(true);

        Vector3 fwd = (player.position - transform.position);
        // Seeing the player needs the ray from 2 units up to hit the player first, with no blind
        // in progress and no started fog event.
        if (Physics.Raycast(transform.position+Vector3.up*2, fwd, out RaycastHit hit, Mathf.Infinity, 3, QueryTriggerInteraction.Ignore)
            && hit.transform.tag == "Player" && Blinded == false && fogEvent.started == false)
        {
            // The first sighting arms the five-second activation timer. Later sightings only play
            // the spotted clip, and only on the step where Spotted turns from false to true.
            if(Triggered == false && Spotted == false)
            {
                audioDevice.PlayOneShot(aud_Activate);
                Head.SetTrigger("HeadFloat");
                Triggered = true;
                ActivateTimer = 5;
            }
            else if(Triggered == true && Spotted == false)
            {
                audioDevice.PlayOneShot(aud_Spotted);
            }

            Spotted = true;

            Loop.SetActive(true);
        }
        else
        {
            // Losing sight clears Spotted each step, which lets the spotted clip play again on the
            // next sighting.
            Spotted = false;

            Loop.SetActive(false);
        }
    }

    void LateUpdate()
    {
        if((transform.position - player.position).magnitude > 0 && TheTestRenderer.isVisible)
        {
            Visible = true;
        }else
        {
            Visible = false;
        }

        // Only moves while no camera renders it, placing it 2 units below the player's position.
        if(Spotted == true && Visible == false && Activated == true)
        {
            transform.position = player.position - new Vector3(0,2,0);
        }
    }

    void Activate()
    {
        wanderer.GetNewTargetHallway();
        transform.position = wanderTarget.position + new Vector3(0,2,0);

        Vector3 fwd = (player.position - transform.position);
        // Re-rolls the spawn while the player is in direct sight within 30 units; a spot farther
        // away or behind cover is kept. fwd is recomputed because the position changed.
        while (Physics.Raycast(transform.position+Vector3.up*2, fwd, out RaycastHit hit, Mathf.Infinity, 3, QueryTriggerInteraction.Ignore) && 
        hit.transform.tag == "Player" && (transform.position - player.position).magnitude <= 30)
        {
            wanderer.GetNewTargetHallway();
            transform.position = wanderTarget.position + new Vector3(0,2,0);
            fwd = (player.position - transform.position);
        }  
    }

    private void OnTriggerStay(Collider other) 
    {
        // OnTriggerStay fires every physics step while touching, and the Blinded check lets only
        // the first of those steps start a blind.
        if(other.tag == "Player" && Blinded == false)
        {
            ActivateBlind();
            Head.SetTrigger("HeadIdle");
        }
    }

    void ActivateBlind()
    {
        Blinded = true;
        // 120 seconds until Update calls Reset.
        BlindTimer = 120;
        BlindLoopSound.Play();
        StartCoroutine(BlindCome());
    }

    /// <summary>
    /// Both coroutines do all their work before their single yield, so the render settings change
    /// during the StartCoroutine call itself.
    /// </summary>
    IEnumerator BlindCome()
    {
        RenderSettings.skybox = blackSky;

        RenderSettings.fogColor = fogColor;
        RenderSettings.fog = true;
        RenderSettings.fogDensity = 0.08f;  

        yield return null;
    }

    IEnumerator BlindAway()
    {
        // With a fog event running, fog stays on but turns white at density 0.05; otherwise fog is
        // switched off.
        if(fogEvent.started == true)
        {
            RenderSettings.skybox = NormSky;

            RenderSettings.fogColor = NormfogColor;
            RenderSettings.fogDensity = 0.05f;
        }
        else if(fogEvent.started == false)
        {
            RenderSettings.skybox = NormSky;

            RenderSettings.fogDensity = 0;
            RenderSettings.fog = false;
        }

        yield return null;       
    }

    void Reset()
    {
        StartCoroutine(BlindAway());
        Activated = false;
        Blinded = false;
        Triggered = false;

        BlindLoopSound.Stop();

        Activate();
    }
}
