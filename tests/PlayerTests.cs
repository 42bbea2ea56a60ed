/*
 * Drives the player controller in scene 2 through its V field, the Horizontal axis and the Jump
 * button. It checks movement, facing and the animator bools, then the hurt tint, the return to the
 * play plane's z and the stop at zero HP.
 */
using UnityEngine;
using Xunit;

public class PlayerTests
{
    [Fact]
    public void PlayerWalksTurnsJumpsTintsWhenHurtAndStopsAtDeath()
    {
        Play.Scene(2);
        var player = GameObject.Find("player");
        var ctrl = player.GetComponent<Dplayctrl>();
        ctrl.V = 1;
        Play.Seconds(1);
        // V = 1 for one second, 50 frames, moves the player to about x 6.
        Assert.InRange(player.transform.position.x, 5.8f, 6.2f);
        Assert.True(ctrl.anim.GetBool("walk"));
        Assert.Equal(1, Play.Facing(player).x, 3);
        ctrl.V = -1;
        Engine.Frame();
        Assert.Equal(-1, Play.Facing(player).x, 3);
        ctrl.V = 0;
        Engine.Frame();
        Assert.False(ctrl.anim.GetBool("walk"));
        Engine.SetAxis("Horizontal", 1);
        Engine.Frame();
        Assert.True(ctrl.anim.GetBool("walk"));
        Engine.SetAxis("Horizontal", 0);

        Engine.Hold("Jump", true);
        Engine.Frame();
        Engine.Hold("Jump", false);
        Assert.True(ctrl.anim.GetBool("jump"));
        Assert.True(player.transform.position.y > 0);
        Play.Seconds(1);
        // A jump lands back at y 0 within a second, and setting dojump starts one without the
        // button.
        Assert.Equal(0, player.transform.position.y);
        ctrl.dojump = true;
        Engine.Frame();
        Assert.True(player.transform.position.y > 0);
        Play.Seconds(1);

        var model = ctrl.GetComponentInChildren<Renderer>().material;
        Dplayctrl.ishurt = true;
        Engine.Frame();
        // Being hurt drops the model's green channel below 0.1, and the tint is white again 2.1 s
        // later.
        Assert.True(model.color.g < 0.1f);
        Assert.True(ctrl.anim.GetBool("hitby"));
        Play.Seconds(2.1f);
        Assert.Equal(Color.white, model.color);

        var position = player.transform.position;
        position.z = 0;
        player.transform.position = position;
        Engine.Frame();
        // A z of 0 is put back to −2.97 within one frame, and the player light follows the player.
        Assert.Equal(-2.97f, player.transform.position.z);
        Assert.Equal(player.transform.position, GameObject.Find("playerlight").transform.position);

        HP.HPf = 0;
        ctrl.V = 1;
        var x = player.transform.position.x;
        Play.Seconds(0.5f);
        // At zero HP, V no longer moves the player and the death bool is set.
        Assert.Equal(x, player.transform.position.x);
        Assert.True(ctrl.anim.GetBool("death"));
    }
}
