/*
 * Fires only once its cool time runs out: SetData reads the cool time from WeaponData, Update
 * counts it down by frame time, and a successful Fire restarts it and plays the particle.
 */
using System;
using UnityEngine;

public class Gun : Weapon
{
    public override void SetData(int id)
    {
        base.SetData(id);
        coolTime = WeaponData.Instance.GetCoolTime(id);
    }

    void Update()
    {
        coolTimeCount -= Time.deltaTime;
    }

    public override bool Fire()
    {
        if (coolTimeCount > 0)
        {
            return false;
        }
        coolTimeCount = coolTime;
        FireWithEffect();
        return true;
    }

    protected override void FireWithEffect()
    {
        weaponPointParticle.Play();
    }

    public override void StopFire()
    {
        weaponPointParticle.Stop();
    }

    public override void ChangePlayerFace(FaceDirection direction)
    {
        // Only x changes, and Math.Abs takes the sign from the direction alone, so repeating a
        // direction changes nothing.
        float side = direction == FaceDirection.Left ? -1 : 1;
        firePos.x = side * Math.Abs(firePos.x);
        bulletShellPos.x = side * Math.Abs(bulletShellPos.x);
    }
}
