/*
 * Waits out a delay, then counts rampDownTime down each frame from its starting value of 1 and
 * holds it at zero.
 */
using System;
using UnityEngine;

[System.Serializable]
public class rampDownParticle : MonoBehaviour {
    public float delayTime;

    public float delayPlusTime;

    public float rampDownTime;

    public float origMinEmission;

    public float origMaxEmission;

    public rampDownParticle() {
        this.rampDownTime = 1;
    }

    public virtual void Start() {
    }

    public virtual void Update() {
        // delayTime stops falling once it plus delayPlusTime reaches zero, so delayPlusTime 0.5
        // halts it near -0.5.
        if (!(this.delayTime + this.delayPlusTime <= 0)) {
            this.delayTime -= Time.deltaTime;
        }
        // Checked after the decrement, so ramping can begin on the frame the delay ends.
        if (!(this.delayTime + this.delayPlusTime > 0)) {
            this.rampDownTime -= Time.deltaTime;
            if (!(this.rampDownTime >= 0)) {
                this.rampDownTime = 0;
            }
        }
    }

    public virtual void Main() {
    }
}
