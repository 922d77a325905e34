/*
 * Spawns flying gore for hits by taking pooled child transforms from shellCasingDepot, placing
 * them at the hit point, and pushing their launch values onto the same five parallel stacks
 * (shells, shellsX, shellsY, shellsSpin, shellsMaterial) that shell casings use. Each piece comes
 * from a round-robin counter (whichBrain, whichSpleen, whichBlood, whichOrgan, whichEyeball,
 * whichLimb) that picks a child by name and then wraps, so pieces are reused rather than created.
 * The four methods differ only in which pieces they spawn, how many, and the ranges of the random
 * values. Every piece pushes exactly one entry onto each of the five stacks in the same order, and
 * whatever reads them depends on that alignment.
 */
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

public partial class Playercontrol : MonoBehaviour
{
    /// <summary>
    /// Spawns nine pieces: one brain, two spleens, four blood drops, one organ and one eyeball. It
    /// plays one of two death sounds first and is the only method here that plays a sound. Each
    /// piece gets a random z rotation and a uniform scale. Its pushed X value is a random spread
    /// plus whatDirection, so the caller's direction biases the sideways throw.
    /// </summary>
    public virtual void zombieHeadshot(Vector3 whatPosition, float whatDirection)
    {
        // The integer overload of Random.Range excludes its maximum, so this returns 0 or 1 and
        // each sound has an even chance.
        if (Random.Range(0, 2) == 0)
            zombieDeath1Sound.Play();
        else
            zombieDeath2Sound.Play();
        // Builds the child name by joining the prefix and the counter, so whichBrain 3 looks up
        // "brains3". Transform.Find returns null when no such child exists, and the next line
        // would then throw.
        Transform transform = shellCasingDepot.Find(RuntimeServices.op_Addition("brains", whichBrain));
        // Offsets the piece by up to 0.1 in x and y from the hit point, with z set to 0, so
        // stacked pieces don't start at the same spot.
        transform.position = whatPosition + new Vector3(Random.Range(-0.1f, 0.1f), Random.Range(-0.1f, 0.1f), 0f);
        // Vector3 is a struct, so the angles are copied, edited and written back. Writing to
        // transform.localEulerAngles.z directly would not change the transform.
        Vector3 brainEuler = transform.localEulerAngles;
        brainEuler.z = Random.Range(0f, 360f);
        transform.localEulerAngles = brainEuler;
        // Uses a single random value for all three axes, so the piece grows or shrinks without
        // being stretched.
        float brainScale = Random.Range(1.3f, 1.8f);
        transform.localScale = new Vector3(brainScale, brainScale, brainScale);
        // The counter cycles 1→5 and then back to 1, so only five brain children are ever used. A
        // sixth request moves brains1 again even if it is still in flight.
        whichBrain++;
        if (whichBrain > 5)
            whichBrain = 1;
        // These five pushes must stay together and in this order, because the stacks are parallel
        // and entry n of each describes the same piece. Adding or removing a push in only one
        // place would misalign every later piece.
        shells.Push(transform);
        shellsX.Push(Random.Range(-2.2f, 2.2f) + whatDirection);
        shellsY.Push(Random.Range(6.1f, 11.2f));
        shellsSpin.Push(Random.Range(-3.2f, 3.3f));
        shellsMaterial.Push(2);
        // Uses the counter after the brain step. The two spleen blocks advance whichSpleen twice,
        // so they take different children. For example, whichSpleen 5 uses spleen5, wraps to 1,
        // and the second block uses spleen1.
        transform = shellCasingDepot.Find(RuntimeServices.op_Addition("spleen", whichSpleen));
        transform.position = whatPosition + new Vector3(Random.Range(-0.1f, 0.1f), Random.Range(-0.1f, 0.1f), 0f);
        Vector3 spleenEuler = transform.localEulerAngles;
        spleenEuler.z = Random.Range(0f, 360f);
        transform.localEulerAngles = spleenEuler;
        float spleenScale = Random.Range(1.1f, 1.5f);
        transform.localScale = new Vector3(spleenScale, spleenScale, spleenScale);
        whichSpleen++;
        if (whichSpleen > 5)
            whichSpleen = 1;
        shells.Push(transform);
        // The first spleen's X range (0.2 to 3.2) and the second's (-3.2 to -0.2) have opposite
        // signs, so relative to whatDirection the two spleens are thrown to opposite sides.
        shellsX.Push(Random.Range(0.2f, 3.2f) + whatDirection);
        shellsY.Push(Random.Range(4.1f, 7.2f));
        shellsSpin.Push(Random.Range(-1.2f, -1.3f));
        shellsMaterial.Push(5);
        transform = shellCasingDepot.Find(RuntimeServices.op_Addition("spleen", whichSpleen));
        transform.position = whatPosition + new Vector3(Random.Range(-0.1f, 0.1f), Random.Range(-0.1f, 0.1f), 0f);
        Vector3 secondSpleenEuler = transform.localEulerAngles;
        secondSpleenEuler.z = Random.Range(0f, 360f);
        transform.localEulerAngles = secondSpleenEuler;
        float secondSpleenScale = Random.Range(1.1f, 1.5f);
        transform.localScale = new Vector3(secondSpleenScale, secondSpleenScale, secondSpleenScale);
        whichSpleen++;
        if (whichSpleen > 5)
            whichSpleen = 1;
        shells.Push(transform);
        shellsX.Push(Random.Range(-3.2f, -0.2f) + whatDirection);
        shellsY.Push(Random.Range(4.1f, 7.2f));
        shellsSpin.Push(Random.Range(-1.2f, -1.3f));
        shellsMaterial.Push(5);
        // Runs four times (bloodIndex 1 to 4). Blood uses a pool of fifteen children, since
        // whichBlood wraps after 15.
        for (int bloodIndex = 1; bloodIndex < 5; bloodIndex++)
        {
            transform = shellCasingDepot.Find(RuntimeServices.op_Addition("blood", whichBlood));
            transform.position = whatPosition + new Vector3(Random.Range(-0.1f, 0.1f), Random.Range(-0.1f, 0.1f), 0f);
            Vector3 bloodEuler = transform.localEulerAngles;
            bloodEuler.z = Random.Range(0f, 360f);
            transform.localEulerAngles = bloodEuler;
            float bloodScale = Random.Range(0.6f, 1.7f);
            transform.localScale = new Vector3(bloodScale, bloodScale, bloodScale);
            whichBlood++;
            if (whichBlood > 15)
                whichBlood = 1;
            shells.Push(transform);
            shellsX.Push(Random.Range(-4.2f, 4.2f) + whatDirection);
            shellsY.Push(Random.Range(6.1f, 12.2f));
            // Blood pieces push the fixed value 777 as spin, while the other pieces push a random
            // spin.
            shellsSpin.Push(777);
            shellsMaterial.Push(4);
        }
        transform = shellCasingDepot.Find(RuntimeServices.op_Addition("organ", whichOrgan));
        transform.position = whatPosition + new Vector3(Random.Range(-0.1f, 0.1f), Random.Range(-0.1f, 0.1f), 0f);
        Vector3 organEuler = transform.localEulerAngles;
        organEuler.z = Random.Range(0f, 360f);
        transform.localEulerAngles = organEuler;
        float organScale = Random.Range(1f, 1.3f);
        transform.localScale = new Vector3(organScale, organScale, organScale);
        whichOrgan++;
        if (whichOrgan > 5)
            whichOrgan = 1;
        shells.Push(transform);
        shellsX.Push(Random.Range(-4.2f, 4.2f) + whatDirection);
        shellsY.Push(Random.Range(8.1f, 10.2f));
        shellsSpin.Push(Random.Range(-3.2f, -1.3f));
        shellsMaterial.Push(2);
        // The eyeball's scale range has equal ends, so it is always scaled to 1.7.
        transform = shellCasingDepot.Find(RuntimeServices.op_Addition("eyeball", whichEyeball));
        transform.position = whatPosition + new Vector3(Random.Range(-0.1f, 0.1f), Random.Range(-0.1f, 0.1f), 0f);
        Vector3 eyeballEuler = transform.localEulerAngles;
        eyeballEuler.z = Random.Range(0f, 360f);
        transform.localEulerAngles = eyeballEuler;
        float eyeballScale = Random.Range(1.7f, 1.7f);
        transform.localScale = new Vector3(eyeballScale, eyeballScale, eyeballScale);
        whichEyeball++;
        if (whichEyeball > 5)
            whichEyeball = 1;
        shells.Push(transform);
        shellsX.Push(Random.Range(-4.2f, 4.2f) + whatDirection);
        shellsY.Push(Random.Range(8.1f, 10.2f));
        shellsSpin.Push(Random.Range(-3.2f, -1.3f));
        shellsMaterial.Push(2);
    }
    /// <summary>
    /// Spawns only three blood pieces, with nothing else and no sound. It uses the same blood pool
    /// and counter as the other methods, so it advances the whichBlood cycle they share.
    /// </summary>
    public virtual void meleeSplat(Vector3 whatPosition, float whatDirection)
    {
        // Runs for bloodIndex 1, 2 and 3, so three pieces are pushed onto each of the five stacks.
        for (int bloodIndex = 1; bloodIndex < 4; bloodIndex++)
        {
            Transform transform = shellCasingDepot.Find(RuntimeServices.op_Addition("blood", whichBlood));
            transform.position = whatPosition + new Vector3(Random.Range(-0.1f, 0.1f), Random.Range(-0.1f, 0.1f), 0f);
            Vector3 euler = transform.localEulerAngles;
            euler.z = Random.Range(0f, 360f);
            transform.localEulerAngles = euler;
            float scale = Random.Range(0.8f, 1.9f);
            transform.localScale = new Vector3(scale, scale, scale);
            whichBlood++;
            if (whichBlood > 15)
                whichBlood = 1;
            shells.Push(transform);
            shellsX.Push(Random.Range(-4.2f, 4.2f) + whatDirection);
            // The Y range tops out at 16.2, higher than the headshot's 12.2 for blood.
            shellsY.Push(Random.Range(6.1f, 16.2f));
            shellsSpin.Push(777);
            shellsMaterial.Push(4);
        }
    }
    /// <summary>
    /// Spawns twelve pieces: one brain, one eyeball, two spleens, four blood drops, three organs
    /// and one limb. It plays no sound. Compared with the headshot, its Y ranges are wider and
    /// reach higher (up to 17.2 for the brain), and it is the only method here that uses the limb
    /// pool.
    /// </summary>
    public virtual void goreBomb(Vector3 whatPosition, float whatDirection)
    {
        Transform transform = shellCasingDepot.Find(RuntimeServices.op_Addition("brains", whichBrain));
        transform.position = whatPosition + new Vector3(Random.Range(-0.1f, 0.1f), Random.Range(-0.1f, 0.1f), 0f);
        Vector3 brainEuler = transform.localEulerAngles;
        brainEuler.z = Random.Range(0f, 360f);
        transform.localEulerAngles = brainEuler;
        // The brain's scale range here (1.3 to 1.4) is narrower than the headshot's 1.3 to 1.8.
        float brainScale = Random.Range(1.3f, 1.4f);
        transform.localScale = new Vector3(brainScale, brainScale, brainScale);
        whichBrain++;
        if (whichBrain > 5)
            whichBrain = 1;
        shells.Push(transform);
        shellsX.Push(Random.Range(-2.2f, 2.2f) + whatDirection);
        shellsY.Push(Random.Range(6.1f, 17.2f));
        shellsSpin.Push(Random.Range(-3.2f, 3.3f));
        shellsMaterial.Push(2);
        // The eyeball comes right after the brain here, while the headshot spawns it last. Each
        // counter is separate, so the order only changes the order of the stack entries.
        transform = shellCasingDepot.Find(RuntimeServices.op_Addition("eyeball", whichEyeball));
        transform.position = whatPosition + new Vector3(Random.Range(-0.1f, 0.1f), Random.Range(-0.1f, 0.1f), 0f);
        Vector3 eyeballEuler = transform.localEulerAngles;
        eyeballEuler.z = Random.Range(0f, 360f);
        transform.localEulerAngles = eyeballEuler;
        float eyeballScale = Random.Range(1.7f, 1.7f);
        transform.localScale = new Vector3(eyeballScale, eyeballScale, eyeballScale);
        whichEyeball++;
        if (whichEyeball > 5)
            whichEyeball = 1;
        shells.Push(transform);
        shellsX.Push(Random.Range(-4.2f, 4.2f) + whatDirection);
        shellsY.Push(Random.Range(8.1f, 16.2f));
        shellsSpin.Push(Random.Range(-3.2f, -1.3f));
        shellsMaterial.Push(2);
        transform = shellCasingDepot.Find(RuntimeServices.op_Addition("spleen", whichSpleen));
        transform.position = whatPosition + new Vector3(Random.Range(-0.1f, 0.1f), Random.Range(-0.1f, 0.1f), 0f);
        Vector3 spleenEuler = transform.localEulerAngles;
        spleenEuler.z = Random.Range(0f, 360f);
        transform.localEulerAngles = spleenEuler;
        float spleenScale = Random.Range(1.1f, 1.5f);
        transform.localScale = new Vector3(spleenScale, spleenScale, spleenScale);
        whichSpleen++;
        if (whichSpleen > 5)
            whichSpleen = 1;
        shells.Push(transform);
        shellsX.Push(Random.Range(0.2f, 3.2f) + whatDirection);
        shellsY.Push(Random.Range(4.1f, 16.2f));
        shellsSpin.Push(Random.Range(-1.2f, -1.3f));
        shellsMaterial.Push(5);
        // The second spleen's scale tops out at 1.4, while the first's reaches 1.5.
        transform = shellCasingDepot.Find(RuntimeServices.op_Addition("spleen", whichSpleen));
        transform.position = whatPosition + new Vector3(Random.Range(-0.1f, 0.1f), Random.Range(-0.1f, 0.1f), 0f);
        Vector3 secondSpleenEuler = transform.localEulerAngles;
        secondSpleenEuler.z = Random.Range(0f, 360f);
        transform.localEulerAngles = secondSpleenEuler;
        float secondSpleenScale = Random.Range(1.1f, 1.4f);
        transform.localScale = new Vector3(secondSpleenScale, secondSpleenScale, secondSpleenScale);
        whichSpleen++;
        if (whichSpleen > 5)
            whichSpleen = 1;
        shells.Push(transform);
        shellsX.Push(Random.Range(-3.2f, -0.2f) + whatDirection);
        shellsY.Push(Random.Range(4.1f, 12.2f));
        shellsSpin.Push(Random.Range(-1.2f, -1.3f));
        shellsMaterial.Push(5);
        // Four blood pieces (bloodIndex 1 to 4). They share whichBlood with the other methods, so
        // a burst here shifts which blood children the next call reuses.
        for (int bloodIndex = 1; bloodIndex < 5; bloodIndex++)
        {
            transform = shellCasingDepot.Find(RuntimeServices.op_Addition("blood", whichBlood));
            transform.position = whatPosition + new Vector3(Random.Range(-0.1f, 0.1f), Random.Range(-0.1f, 0.1f), 0f);
            Vector3 bloodEuler = transform.localEulerAngles;
            bloodEuler.z = Random.Range(0f, 360f);
            transform.localEulerAngles = bloodEuler;
            float bloodScale = Random.Range(0.8f, 1.9f);
            transform.localScale = new Vector3(bloodScale, bloodScale, bloodScale);
            whichBlood++;
            if (whichBlood > 15)
                whichBlood = 1;
            shells.Push(transform);
            shellsX.Push(Random.Range(-4.2f, 4.2f) + whatDirection);
            shellsY.Push(Random.Range(6.1f, 16.2f));
            shellsSpin.Push(777);
            shellsMaterial.Push(4);
        }
        // Three organs (organIndex 1 to 3) come from the five-child organ pool. Each of them gets
        // a scale of 1.4 to 1.9, larger than the headshot organ's 1 to 1.3.
        for (int organIndex = 1; organIndex < 4; organIndex++)
        {
            transform = shellCasingDepot.Find(RuntimeServices.op_Addition("organ", whichOrgan));
            transform.position = whatPosition + new Vector3(Random.Range(-0.1f, 0.1f), Random.Range(-0.1f, 0.1f), 0f);
            Vector3 organEuler = transform.localEulerAngles;
            organEuler.z = Random.Range(0f, 360f);
            transform.localEulerAngles = organEuler;
            float organScale = Random.Range(1.4f, 1.9f);
            transform.localScale = new Vector3(organScale, organScale, organScale);
            whichOrgan++;
            if (whichOrgan > 5)
                whichOrgan = 1;
            shells.Push(transform);
            shellsX.Push(Random.Range(-4.2f, 4.2f) + whatDirection);
            shellsY.Push(Random.Range(8.1f, 15.2f));
            shellsSpin.Push(Random.Range(-3.2f, -1.3f));
            shellsMaterial.Push(2);
        }
        // The loop runs once (limbIndex 1 only), so one limb is spawned per call. Raising the
        // bound spawns more limbs, which come from a five-child pool that wraps.
        for (int limbIndex = 1; limbIndex < 2; limbIndex++)
        {
            transform = shellCasingDepot.Find(RuntimeServices.op_Addition("limb", whichLimb));
            transform.position = whatPosition + new Vector3(Random.Range(-0.1f, 0.1f), Random.Range(-0.1f, 0.1f), 0f);
            Vector3 limbEuler = transform.localEulerAngles;
            limbEuler.z = Random.Range(0f, 360f);
            transform.localEulerAngles = limbEuler;
            float limbScale = Random.Range(1f, 1.3f);
            transform.localScale = new Vector3(limbScale, limbScale, limbScale);
            whichLimb++;
            if (whichLimb > 5)
                whichLimb = 1;
            shells.Push(transform);
            shellsX.Push(Random.Range(-4.2f, 4.2f) + whatDirection);
            shellsY.Push(Random.Range(8.1f, 15.2f));
            shellsSpin.Push(Random.Range(-3.2f, -1.3f));
            // The limb is the only piece in these methods that pushes material value 3.
            shellsMaterial.Push(3);
        }
    }
    /// <summary>
    /// Spawns seven pieces: one brain, two spleens, three blood drops and one organ. It plays no
    /// sound and spawns no eyeball. Its Y ranges stay between 1.1 and 6.2, far below the
    /// headshot's, so the pieces are thrown lower.
    /// </summary>
    public virtual void zombieGutshot(Vector3 whatPosition, float whatDirection)
    {
        Transform transform = shellCasingDepot.Find(RuntimeServices.op_Addition("brains", whichBrain));
        transform.position = whatPosition + new Vector3(Random.Range(-0.1f, 0.1f), Random.Range(-0.1f, 0.1f), 0f);
        Vector3 brainEuler = transform.localEulerAngles;
        brainEuler.z = Random.Range(0f, 360f);
        transform.localEulerAngles = brainEuler;
        float brainScale = Random.Range(1.3f, 1.4f);
        transform.localScale = new Vector3(brainScale, brainScale, brainScale);
        whichBrain++;
        if (whichBrain > 5)
            whichBrain = 1;
        shells.Push(transform);
        shellsX.Push(Random.Range(-2.2f, 2.2f) + whatDirection);
        // Y is 1.1 to 5.2 here, while the headshot and gore bomb brains get at least 6.1.
        shellsY.Push(Random.Range(1.1f, 5.2f));
        shellsSpin.Push(Random.Range(-3.2f, 3.3f));
        shellsMaterial.Push(2);
        transform = shellCasingDepot.Find(RuntimeServices.op_Addition("spleen", whichSpleen));
        transform.position = whatPosition + new Vector3(Random.Range(-0.1f, 0.1f), Random.Range(-0.1f, 0.1f), 0f);
        Vector3 spleenEuler = transform.localEulerAngles;
        spleenEuler.z = Random.Range(0f, 360f);
        transform.localEulerAngles = spleenEuler;
        float spleenScale = Random.Range(1.1f, 1.5f);
        transform.localScale = new Vector3(spleenScale, spleenScale, spleenScale);
        whichSpleen++;
        if (whichSpleen > 5)
            whichSpleen = 1;
        shells.Push(transform);
        shellsX.Push(Random.Range(0.2f, 3.2f) + whatDirection);
        shellsY.Push(Random.Range(1.1f, 5.2f));
        shellsSpin.Push(Random.Range(-1.2f, -1.3f));
        shellsMaterial.Push(5);
        transform = shellCasingDepot.Find(RuntimeServices.op_Addition("spleen", whichSpleen));
        transform.position = whatPosition + new Vector3(Random.Range(-0.1f, 0.1f), Random.Range(-0.1f, 0.1f), 0f);
        Vector3 secondSpleenEuler = transform.localEulerAngles;
        secondSpleenEuler.z = Random.Range(0f, 360f);
        transform.localEulerAngles = secondSpleenEuler;
        float secondSpleenScale = Random.Range(1.1f, 1.4f);
        transform.localScale = new Vector3(secondSpleenScale, secondSpleenScale, secondSpleenScale);
        whichSpleen++;
        if (whichSpleen > 5)
            whichSpleen = 1;
        shells.Push(transform);
        shellsX.Push(Random.Range(-3.2f, -0.2f) + whatDirection);
        shellsY.Push(Random.Range(1.1f, 5.2f));
        shellsSpin.Push(Random.Range(-1.2f, -1.3f));
        shellsMaterial.Push(5);
        // Three blood pieces (bloodIndex 1 to 3), one fewer than the headshot. Their Y values
        // reach at most 6.2.
        for (int bloodIndex = 1; bloodIndex < 4; bloodIndex++)
        {
            transform = shellCasingDepot.Find(RuntimeServices.op_Addition("blood", whichBlood));
            transform.position = whatPosition + new Vector3(Random.Range(-0.1f, 0.1f), Random.Range(-0.1f, 0.1f), 0f);
            Vector3 bloodEuler = transform.localEulerAngles;
            bloodEuler.z = Random.Range(0f, 360f);
            transform.localEulerAngles = bloodEuler;
            float bloodScale = Random.Range(0.8f, 1.9f);
            transform.localScale = new Vector3(bloodScale, bloodScale, bloodScale);
            whichBlood++;
            if (whichBlood > 15)
                whichBlood = 1;
            shells.Push(transform);
            shellsX.Push(Random.Range(-4.2f, 4.2f) + whatDirection);
            shellsY.Push(Random.Range(1.1f, 6.2f));
            shellsSpin.Push(777);
            shellsMaterial.Push(4);
        }
        // Runs once (organIndex 1 only), so one organ is spawned. It uses the larger 1.4 to 1.9
        // scale range from the gore bomb, not the headshot's range.
        for (int organIndex = 1; organIndex < 2; organIndex++)
        {
            transform = shellCasingDepot.Find(RuntimeServices.op_Addition("organ", whichOrgan));
            transform.position = whatPosition + new Vector3(Random.Range(-0.1f, 0.1f), Random.Range(-0.1f, 0.1f), 0f);
            Vector3 organEuler = transform.localEulerAngles;
            organEuler.z = Random.Range(0f, 360f);
            transform.localEulerAngles = organEuler;
            float organScale = Random.Range(1.4f, 1.9f);
            transform.localScale = new Vector3(organScale, organScale, organScale);
            whichOrgan++;
            if (whichOrgan > 5)
                whichOrgan = 1;
            shells.Push(transform);
            shellsX.Push(Random.Range(-4.2f, 4.2f) + whatDirection);
            shellsY.Push(Random.Range(1.1f, 5.2f));
            shellsSpin.Push(Random.Range(-3.2f, -1.3f));
            shellsMaterial.Push(2);
        }
    }
}
