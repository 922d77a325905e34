using System;
using System.Collections;
using UnityEngine;

// One zombie of Playercontrol's pool of 20, which spawns it, sets its stats and deals its damage.
[Serializable]
public class ZombieScript : MonoBehaviour
{
    public Playercontrol player;
    public bool underground;
    public float moveSpeed;
    public int cashValue;
    public int health;
    public int attackPower;
    public Texture2D normalTexture;
    public Texture2D decapTexture;
    private float attackTimer;

    public virtual void Update()
    {
        // An underground zombie stays where it rose until its emerge clip has stopped.
        if (underground && animation["emerge"].enabled) return;
        underground = false;
        if (health <= 0) return;
        float toPlayer = player.transform.position.x - transform.position.x;
        if (Mathf.Abs(toPlayer) > 0.5f)
        {
            Vector3 scale = transform.localScale;
            scale.x = toPlayer > 0 ? -1 : 1;
            transform.localScale = scale;
            transform.Translate((toPlayer > 0 ? 1 : -1) * moveSpeed * Time.deltaTime, 0, 0);
            animation.CrossFade("walk");
            attackTimer = 0;
        }
        else
        {
            // Within reach it hits once a second.
            attackTimer -= Time.deltaTime;
            if (attackTimer <= 0 && player.health > 0 && !player.indoors)
            {
                player.takeDamage(attackPower);
                attackTimer = 1;
            }
        }
    }

    // damageType: 1 bullets, 2 explosions and vehicles, 3 chainsaw, 4 flamer, 5 laser,
    // 10 + meleeTier melee (whose damage already carries bonusMeleeDamage).
    public virtual void dealDamage(int damage, int damageType)
    {
        if (underground || !enabled || health <= 0) return;
        float bonus = 1;
        if (damageType == 1) bonus = player.bonusBulletDamage;
        else if (damageType == 2) bonus = player.bonusExplosiveDamage;
        else if (damageType == 3) bonus = player.bonusChainsawDamage;
        else if (damageType == 4 || damageType == 5) bonus = player.bonusSustainedDamage;
        health -= Mathf.RoundToInt(damage * bonus);
        // Gore flies away from the player.
        float direction = transform.position.x < player.transform.position.x ? -2 : 2;
        if (damageType > 10)
        {
            player.meleeHitSound.Play();
            player.meleeSplat(transform.position, direction);
        }
        if (health <= 0)
        {
            player.cash += cashValue;
            player.cashDisplay();
            player.zombiesKilled += 1;
            if (damageType == 1)
            {
                renderer.material.mainTexture = decapTexture;
                player.zombieHeadshot(transform.position, direction);
            }
            else if (damageType == 2) player.goreBomb(transform.position, direction);
            else if (damageType == 3) player.chainsawDeath(transform.position, direction);
            else player.zombieGutshot(transform.position, direction);
            gameObject.tag = "Untagged";
            player.updateZombieList();
            StartCoroutine(resetZombie(1));
        }
    }

    // After the delay the zombie leaves play and waits in the pool.
    public virtual IEnumerator resetZombie(float delay)
    {
        yield return new WaitForSeconds(delay);
        enabled = false;
        gameObject.tag = "Untagged";
        Vector3 position = transform.position;
        position.y = -10;
        transform.position = position;
        textureInit();
    }

    public virtual void textureInit()
    {
        renderer.material.mainTexture = normalTexture;
    }
}
