/*
 * Builds each scene in code as a set of GameObjects, and Engine.Load runs the builder that
 * Register stored for the requested build index. Small helpers create an object under a parent,
 * place and size it on the play plane, turn it into a trigger box, tint a UI graphic, or make a
 * panel that starts inactive. Level1 builds its prefabs first and removes them from the scene with
 * Engine.Prefab, and only then builds the player, HUD and level objects that refer to them. Every
 * field the scripts share is set inside the builder, before the next Frame calls any Start.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The scenes of the build, one builder per build index, wiring the real scripts as the scene files do:
/// objects, tags, components, inspector values and prefabs. Positions are in the world; the play plane is
/// z = -2.97 and the floor y = 0.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Every object placed with At gets this z, so its z distance to any other such object is 0 and
    /// only x and y decide whether Engine's box test finds a contact.
    /// </summary>
    const float plane = -2.97f;

    public static void Register()
    {
        // These keys are the build indices that Application.LoadLevel and the level card's level
        // field refer to.
        Engine.scenes[0] = MainMenu;
        Engine.scenes[1] = LevelSelect;
        Engine.scenes[2] = Level1;
    }

    static GameObject Make(string name, Transform parent = null, bool active = true)
    {
        var g = new GameObject(name);
        g.transform.parent = parent;
        g.SetActive(active);
        return g;
    }

    /// <summary>
    /// Each component gets its own new object, named for it, so GameObject.Find can reach it by
    /// that name.
    /// </summary>
    static T Add<T>(string name, Transform parent = null) where T : Component, new() => Make(name, parent).AddComponent<T>();

    /// <summary>
    /// An object on the play plane at x, y with size as its scale; a child faces as its parent does.
    /// </summary>
    static GameObject At(string name, float x, float y, float size, Transform parent = null)
    {
        var g = Make(name, parent);
        g.transform.position = new Vector3(x, y, plane);
        g.transform.localScale = new Vector3(size, size, size);
        // Euler(0, 0, 0) is the identity, so a child starts with its parent's facing and the root
        // objects face +z until a builder turns them.
        g.transform.localRotation = Quaternion.Euler(0, 0, 0);
        return g;
    }

    /// <summary>
    /// A trigger box with its script.
    /// </summary>
    static T Trigger<T>(string name, float x, float y, float size, Transform parent = null) where T : Component, new()
    {
        var g = At(name, x, y, size, parent);
        // Marking the collider as a trigger makes Engine.Contacts send OnTriggerEnter, Stay and
        // Exit to any pair it belongs to, instead of a single OnCollisionEnter.
        g.AddComponent<Collider>().isTrigger = true;
        return g.AddComponent<T>();
    }

    static T Faded<T>(string name, Transform parent, float r, float g, float b, float a) where T : Graphic, new()
    {
        var graphic = Add<T>(name, parent);
        graphic.color = new Color(r, g, b, a);
        return graphic;
    }

    /// <summary>
    /// The object starts inactive, so Engine.Live skips it and everything under it: they get no
    /// Start or Update, and no contacts, until a script activates them.
    /// </summary>
    static GameObject Panel(string name, Transform parent) => Make(name, parent, false);

    /// <summary>
    /// Build index 0.
    /// </summary>
    public static void MainMenu()
    {
        var canvas = Make("canvas").transform;
        var menu = Add<mainmenu>("menu", canvas);
        // The slider is given this same AudioSource as its music, so the volume control acts on
        // the menu's own sound.
        menu.OPBG = menu.gameObject.AddComponent<AudioSource>();
        menu.turn = Faded<RawImage>("black", canvas, 0, 0, 0, 1);
        menu.enter = true;
        menu.opions = Make("options", canvas);
        var volume = Add<Slider>("volume", menu.opions.transform);
        volume.value = 1;
        volume.gameObject.AddComponent<slider>().music = menu.OPBG;
        menu.about = Panel("about", canvas);
    }

    /// <summary>
    /// Build index 1.
    /// </summary>
    public static void LevelSelect()
    {
        var canvas = Make("canvas").transform;
        var select = Add<selectmap>("select", canvas);
        select.turn = Faded<RawImage>("black", canvas, 0, 0, 0, 1);
        select.chapterplan = Make("chapter", canvas);
        select.specialplan = Panel("special", canvas);
        select.lv1plan = Panel("lv1", canvas);
        select.lv2plan = Panel("lv2", canvas);
        select.lv3plan = Panel("lv3", canvas);
        select.lv4plan = Panel("lv4", canvas);
        select.lv5plan = Panel("lv5", canvas);
        select.bossplan = Panel("boss", canvas);
        select.explanplan = Panel("explan", canvas);
        var card = Add<bestscore>("lv1card", select.chapterplan.transform);
        // 2 is the build index that Register gives Level1.
        card.level = 2;
        card.dontlock = true;
        card.showscore = Add<Text>("best", card.transform);
        card.star1 = Add<Image>("star1", card.transform);
        card.star2 = Add<Image>("star2", card.transform);
        card.star3 = Add<Image>("star3", card.transform);
        card.lockM = Make("lock", card.transform);
    }

    /// <summary>
    /// Build index 2: the player walks right over three seeds to one monster and the pass.
    /// </summary>
    public static void Level1()
    {
        var canvas = Make("canvas").transform;

        // Qcoll, Qspark and Quse are three separate objects, each carrying only a Quse script.
        var qcoll = Make("Qcoll");
        qcoll.AddComponent<Quse>();
        var spark = Make("Qspark");
        spark.AddComponent<Quse>();
        var quse = Make("Quse");
        quse.AddComponent<Quse>();
        var q = At("Q", 0, 0, 0.5f);
        q.tag = "Q";
        q.AddComponent<Collider>();
        q.AddComponent<Rigidbody>();
        // Qspark is a separate prefab, not part of Q's hierarchy, so Engine.Copy leaves coll
        // pointing at the Qspark prefab in every copy of Q.
        q.AddComponent<Q1>().coll = spark;
        var weffect = At("Weffect", 0, 0, 1);
        weffect.tag = "Weffect";
        weffect.AddComponent<Collider>();
        var wall = weffect.AddComponent<Weffert>();
        // The trunk and leaves are children of Weffect, so a copied Weffect has its render1 and
        // render2 remapped to its own copies of them.
        wall.render1 = Add<Renderer>("trunk", weffect.transform);
        wall.render2 = Add<Renderer>("leaves", weffect.transform);
        var w = At("W", 0, 0, 0.5f);
        w.tag = "W";
        w.AddComponent<Collider>();
        w.AddComponent<Rigidbody>();
        w.AddComponent<W1>().Weffect = weffect;
        var e = Trigger<E>("E", 0, 0, 3).gameObject;
        e.tag = "E";
        var mushroom = Trigger<mushroomskill>("mushroom", 0, 0, 0.4f).gameObject;
        Add<Renderer>("cap", mushroom.transform);
        var recover = Make("recovereffect");
        recover.AddComponent<Quse>();
        // All of these sit at the origin, where the player also stands, and several have
        // colliders; they are removed from the scene before the first frame, so they never touch
        // the player and are live only as copies.
        foreach (var prefab in new[] { qcoll, spark, quse, q, weffect, w, e, mushroom, recover }) Engine.Prefab(prefab);

        var player = At("player", 0, 0, 1.266f);
        player.tag = "Player";
        // A 90° yaw turns forward (0, 0, 1) into (1, 0, 0), so the player faces +x, the direction
        // of the seeds, the monster and the pass.
        player.transform.rotation = Quaternion.Euler(0, 90, 0);
        player.AddComponent<CharacterController>();
        Add<Renderer>("model", player.transform);
        // The player has only this one AudioSource, and both the jump sound and the Q sound play
        // through it.
        var voice = player.AddComponent<AudioSource>();
        var ctrl = player.AddComponent<Dplayctrl>();
        ctrl.anim = player.AddComponent<Animator>();
        ctrl.jumpaudio = voice;
        ctrl.hurtcolor = new Color(1, 0, 0, 1);
        var skills = player.AddComponent<skill>();
        skills.Qaudio = voice;
        // The player stands at the origin, so these world positions also act as offsets: 0.8 ahead
        // in +x, at heights 0.5 and 1.5.
        skills.maintarget = At("maintarget", 0.8f, 0.5f, 1, player.transform).transform;
        skills.doubleQPos = At("doubleQ", 0.8f, 1.5f, 1, player.transform).transform;
        skills.main = Add<ParticleSystem>("aura", player.transform);
        skills.BNS = Add<Animator>("skills", canvas);
        skills.skillQ = Add<Image>("Qgauge", canvas);
        skills.skillW = Add<Image>("Wgauge", canvas);
        skills.skillE = Add<Image>("Egauge", canvas);
        skills.Q = q;
        skills.Quse = quse;
        skills.Qcoll = qcoll;
        skills.W = w;
        skills.E = e;
        player.AddComponent<HP>();
        player.AddComponent<Zlocation>().main = player.transform;
        Add<Light>("playerlight").gameObject.AddComponent<targetmain>().main = player.transform;
        Make("camera").AddComponent<SmoothFollow>().target = player.transform;

        var hud = Make("hud", canvas);
        var mission = hud.AddComponent<LV1mission>();
        // These goals equal the number of seeds (3) and monsters (1) that this builder places
        // further down.
        mission.mission1goal = 3;
        mission.mission2goal = 1;
        mission.showmission1 = Add<Text>("mission1", canvas);
        mission.showmission2 = Add<Text>("mission2", canvas);
        mission.showmission3 = Add<Text>("mission3", canvas);
        mission.showmissiongoal = Faded<Text>("missiongoal", canvas, 1, 1, 1, 0);
        var tvoc = hud.AddComponent<TVOC>();
        tvoc.TVOCbar = Add<Image>("TVOCbar", canvas);
        tvoc.TVOCtext = Add<Text>("TVOC", canvas);
        var timer = hud.AddComponent<specialTimer>();
        timer.timer = Add<Text>("timer", canvas);
        timer.getscoretext = Add<Text>("bonus", canvas);
        timer.plusMultiply = 2;
        var points = hud.AddComponent<score>();
        points.scoretext = Add<Text>("score", canvas);
        // timer and score hold references to each other, so both fields have to be set.
        points.specialTimer = timer;
        timer.score = points;
        var bar = Add<Scrollbar>("scorebar", canvas).gameObject.AddComponent<scorebar>();
        bar.star1 = Faded<Image>("barstar1", canvas, 1, 1, 1, 0);
        bar.star2 = Faded<Image>("barstar2", canvas, 1, 1, 1, 0);
        bar.star3 = Faded<Image>("barstar3", canvas, 1, 1, 1, 0);
        var pause = hud.AddComponent<pausemenu>();
        pause.pause = Add<Text>("paused", canvas);
        pause.pause.enabled = false;
        pause.menu = Make("pausemenu", canvas);
        pause.opionpanal = Panel("options", pause.menu.transform);
        points.fastpath = Make("fastpath", pause.menu.transform);
        pause.click = hud.AddComponent<AudioSource>();
        pause.black = Faded<Image>("black", canvas, 0, 0, 0, 1);

        var final = Panel("finalpanel", canvas);
        points.finalscore = Add<Text>("finalscore", final.transform);
        points.lastscore = Add<Text>("lastscore", final.transform);
        // Both texts start disabled, and the panel above them starts inactive as well.
        points.finalscore.enabled = points.lastscore.enabled = false;
        points.star1 = Faded<Image>("star1", final.transform, 1, 1, 1, 0);
        points.star2 = Faded<Image>("star2", final.transform, 1, 1, 1, 0);
        points.star3 = Faded<Image>("star3", final.transform, 1, 1, 1, 0);
        points.newhigh = Panel("newhigh", final.transform);
        var goal = Add<missiongoal>("goal");
        goal.gameObject.AddComponent<AudioSource>();
        goal.ctrl = ctrl;
        goal.MSskill = skills;
        // goal shares the controller's Animator, so any parameter it sets is one the player's
        // controller reads as well.
        goal.anim = ctrl.anim;
        goal.finalpanal = final;
        goal.win = new AudioClip { name = "win" };

        // A seed's 0.5 box meets the player's 1.266 box when |dx| × 2 < 1.766, that is when the
        // player is within 0.883 of x = 2, 4 or 6; in y, 0.5 × 2 = 1 < 1.766, so y always
        // overlaps.
        foreach (var x in new[] { 2f, 4f, 6f }) Trigger<seed>("seed", x, 0.5f, 0.5f);

        var monster = At("monster", 12, 0.5f, 1);
        monster.tag = "Monster";
        // A 270° yaw turns the monster toward −x, to face the player approaching from the left.
        monster.transform.rotation = Quaternion.Euler(0, 270, 0);
        monster.AddComponent<Collider>();
        monster.AddComponent<Rigidbody>();
        monster.AddComponent<AudioSource>();
        var ai = monster.AddComponent<monsterAI>();
        ai.anim = monster.AddComponent<Animator>();
        ai.skill = mushroom;
        // The mouth sits 0.5 in front of the monster, on the side that faces the player.
        ai.skilltarget = At("mouth", 11.5f, 0.5f, 1, monster.transform).transform;
        // The fog box is 3 wide and centred on the monster, so once a script activates it, it
        // meets the player when |dx| < (3 + 1.266) / 2 = 2.133.
        ai.fog = Trigger<mushfog>("fog", 12, 0.5f, 3, monster.transform).gameObject;
        ai.fog.SetActive(false);
        var life = monster.AddComponent<monsterHP>();
        life.render = Add<Renderer>("body", monster.transform);
        life.recoverEffect = recover;

        // The pass box spans x from 15 to 17 and y from 0 to 2, so the player touches it once its
        // x is above 16 − 3.266 / 2 = 14.367.
        Trigger<pass>("pass", 16, 1, 2);
    }
}
