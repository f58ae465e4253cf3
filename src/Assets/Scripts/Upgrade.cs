/*
 * Plain data for an inventory item: which stat it raises, by how much, and a gun kind.
 */
using UnityEngine;

public class Upgrade
{
    public UpgradeType type;
    public int amount;
    public UpgradeGun gun;

    public enum UpgradeType{
        Empty,Damage,DamageFree,Health,HealthFree,Speed,SpeedFree
    }

    public enum UpgradeGun{
        Empty, Shotgun, Dual, Bouncing, FastFire, BigBullets, Missile
    }
}
