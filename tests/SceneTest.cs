using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts on a fresh engine stand-in, with the scripts' shared statics back at their start.
public abstract class SceneTest
{
    protected SceneTest()
    {
        Engine.Reset();
        CnControls.CnInputManager.Axes.Clear();
        GoogleMobileAds.Api.AdNetwork.Shown.Clear();
        PlayNextLevel.Scores = 0;
        EnemyMove.Enemykilled = 0;
        EnemyKillMe.Kill = 0;
        ChangeWeapon.WeaponIndex = 0;
        SelectWeapons.index = 0;
        CamZoom.ZoomOn = false;
        PlayerFire.MovementSpeed = 6;
        TurnFireOn.ReloadPlayer = 0;
    }
}
