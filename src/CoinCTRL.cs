/*
 * Handles a coin pickup in two stages. When Player enters the trigger, it plays a random clip from
 * Coin/Sounds/Coins at a random pitch, slows the sprite to 9 fps, starts the Animation and hides
 * the shadow. KillMe moves the parent 10 units back along z, credits coinValue to GameController
 * and shows the shadow again.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(AudioSource))]
public class CoinCTRL : MonoBehaviour
{
    private Transform myTransform;
    private GameController gameCTRL;
    public int coinValue = 1;
    private ShadowController shadow;
    public object[] mycoinsounds;
    public float baseFootAudioVolume = 1;
    public float soundEffectPitchRandomness = 0.3f;
    public virtual void Start()
    {
        base.gameObject.AddComponent<AudioSource>();
        gameCTRL = GameObject.Find("GameController").GetComponent(typeof(GameController)) as GameController;
        shadow = this.transform.GetComponentInChildren(typeof(ShadowController)) as ShadowController;
        myTransform = this.transform;
    }
    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.name == "Player")
        {
            mycoinsounds = Resources.LoadAll("Coin/Sounds/Coins", typeof(AudioClip));
            AudioSource audio = this.GetComponent<AudioSource>();
            audio.clip = (AudioClip)mycoinsounds[UnityEngine.Random.Range(0, mycoinsounds.Length)];
            // Pitch is picked uniformly within 1 ± soundEffectPitchRandomness, which is 0.7 to 1.3
            // with the default.
            this.GetComponent<AudioSource>().pitch = UnityEngine.Random.Range(1 - soundEffectPitchRandomness, 1 + soundEffectPitchRandomness);
            this.GetComponent<AudioSource>().Play();
            ((Animation2d)this.transform.GetComponent(typeof(Animation2d))).framesPerSecond = 9;
            this.GetComponent<Animation>().Play();
            shadow.hide();
        }
    }
    public virtual void KillMe()
    {
        // The shift is taken from the parent's z, so the whole parent group moves together.
        float newPosZ = myTransform.parent.position.z - 10;
        Vector3 position = myTransform.parent.position;
        position.z = newPosZ;
        myTransform.parent.position = position;
        gameCTRL.addCoins(coinValue);
        shadow.show();
    }
}
