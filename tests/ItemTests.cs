/*
 * Item pickups in scene 2 are checked: Item<T> drops an item where the player stands and fills its
 * public fields by type through reflection, then each test runs frames or simulated seconds and
 * reads the player's scale, HP.HPf, score.oldscore, static flags and HUD icons. The first test
 * runs its items one after another in one scene, so each expected number includes what earlier
 * items left.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ItemTests
{
    /// <summary>
    /// An item where the player stands, wired as a scene would: its HUD icon in the first slot (x 300) with
    /// its icon object hidden, the player as the one it changes, its own sound.
    /// </summary>
    static T Item<T>(float duration = 1) where T : MonoBehaviour, new()
    {
        var item = Play.Trigger<T>(typeof(T).Name, GameObject.Find("player").transform.position.x);
        item.gameObject.AddComponent<Renderer>();
        // Fields are matched by type first, so a field named Durationtime only gets the duration
        // when its type is none of Image, GameObject, Transform or AudioSource.
        foreach (var field in typeof(T).GetFields())
            if (field.FieldType == typeof(Image))
            {
                var icon = new GameObject("icon").AddComponent<Image>();
                icon.rectTransform.position = new Vector3(300, 40, 0);
                field.SetValue(item, icon);
            }
            else if (field.FieldType == typeof(GameObject))
                field.SetValue(item, new GameObject(field.Name));
            else if (field.FieldType == typeof(Transform))
                field.SetValue(item, GameObject.Find("player").transform);
            else if (field.FieldType == typeof(AudioSource))
                field.SetValue(item, item.audio);
            else if (field.Name == "Durationtime")
                field.SetValue(item, System.Convert.ChangeType(duration, field.FieldType));
        foreach (var field in typeof(T).GetFields())
            if (field.FieldType == typeof(GameObject) && field.Name.EndsWith("Icon")) ((GameObject)field.GetValue(item)).SetActive(false);
        return item;
    }

    /// <summary>
    /// The player's x scale, which the mushrooms change.
    /// </summary>
    static float Scale => GameObject.Find("player").transform.localScale.x;

    [Fact]
    public void ItemsGiveTheirEffectsForTheirTimeAndThenUndoThem()
    {
        Play.Scene(2);
        Item<item_cure>();
        Engine.Frame();
        Assert.Equal(15000, HP.HPf);
        Assert.Equal(200, score.oldscore);
        // The cure is used up at once: one frame later its object has left the scene.
        Assert.Null(GameObject.Find("item_cure"));

        var big = Item<item_bigmushroom>();
        Engine.Frames(2);
        Assert.True(big.BmushIcon.activeSelf);
        Assert.False(big.renderer.enabled);
        Play.Seconds(0.5f);
        Assert.InRange(Scale, 1.6f, 1.7f);
        // With the default duration of 1, half a second in leaves the icon's fillAmount near 0.5.
        Assert.InRange(big.icon.fillAmount, 0.45f, 0.55f);
        Play.Seconds(0.6f);
        // 1.266 is the scale the player returns to; the small mushroom below halves it to 0.633
        // and then restores it.
        Assert.Equal(1.266f, Scale);
        Assert.False(big.BmushIcon.activeSelf);
        Assert.Null(GameObject.Find("item_bigmushroom"));

        var small = Item<item_smallmushroom>();
        Play.Seconds(0.5f);
        Assert.Equal(0.633f, Scale);
        Assert.True(small.SmushIcon.activeSelf);
        Play.Seconds(0.6f);
        Assert.Equal(1.266f, Scale);

        var star = new GameObject("star");
        star.AddComponent<Renderer>();
        star.AddComponent<staritemiseat>();
        var super = Item<item_superseed>();
        Play.Seconds(0.5f);
        Assert.True(HP.superseed);
        Assert.Equal(17000, HP.HPf);
        Assert.Equal(400, score.oldscore);
        Assert.False(star.renderer.enabled);
        Play.Seconds(0.6f);
        Assert.False(HP.superseed);
        // The extra HP.HPf stays after the effect ends; only HP.superseed goes back to false.
        Assert.Equal(17000, HP.HPf);

        var clock = new GameObject("clock");
        clock.AddComponent<Renderer>();
        clock.AddComponent<timeitemiseat>();
        Engine.Press("w");
        Engine.Frame();
        Item<item_timefruit>();
        Play.Seconds(0.5f);
        Assert.InRange(skill.WfillAmount, 0.4f, 0.5f);
        Assert.True(TVOC.timeseed);
        Assert.Equal(600, score.oldscore);
        Assert.False(clock.renderer.enabled);
        Play.Seconds(0.6f);
        Assert.False(TVOC.timeseed);

        var seed = Item<item_timeseed>();
        Play.Seconds(0.5f);
        Assert.True(TVOC.timeseed);
        Assert.False(seed.renderer.enabled);
        Play.Seconds(0.6f);
        Assert.False(TVOC.timeseed);

        var recover = Item<item_recover>();
        Play.Seconds(0.5f);
        Assert.True(item_recover.recover);
        Assert.True(recover.recoverIcon.activeSelf);
        Assert.False(recover.cildGameobject.activeSelf);
        Play.Seconds(0.6f);
        Assert.False(item_recover.recover);
        Assert.False(recover.recoverIcon.activeSelf);
        Assert.Equal(0, HP.eatother);
    }

    [Fact]
    public void IconsTakeTheNextSlotAndSlideLeftWhenAnEarlierItemExpires()
    {
        Play.Scene(2);
        Item<item_timeseed>(1);
        Engine.Frame();
        var second = Item<item_timeseed>(5);
        Engine.Frame();
        var third = Item<item_superseed>(5);
        Engine.Frame();
        // Slots are 65 apart: the first item sits at 300, so the second and third land at 365 and
        // 430.
        Assert.Equal((365f, 430f), (second.icon.rectTransform.position.x, third.icon.rectTransform.position.x));
        Play.Seconds(1);
        // When the first item expires at one second, the other two each slide left by one slot, to
        // 300 and 365, and HP.eatother reads 2.
        Assert.Equal((300f, 365f), (second.icon.rectTransform.position.x, third.icon.rectTransform.position.x));
        Assert.Equal((2, 0), (HP.eatother, HP.otherunabled));

        // When the rightmost expires first, the icons left of it stay where they are.
        Item<item_recover>(1);
        // Running 1.1 seconds covers the recover's one-second duration, so it has expired before
        // the icons are read.
        Play.Seconds(1.1f);
        Assert.Equal((300f, 365f), (second.icon.rectTransform.position.x, third.icon.rectTransform.position.x));
        Assert.Equal((2, 0), (HP.eatother, HP.otherunabled));
    }
}
