// A scene's logic story (a scene config's logic DSL file, story set 100). It greets the scene,
// counts hits on the player's hero, and ends with the battle.
story(100)
{
  local { @hits(0); @damage(0); };
  onmessage("start")
  {
    assign(@@SceneStoryState, "running");
    log("scene story: start");
  };
  onmessage("HeroDamage")
  {
    // $0 attacker, $1 target, $2 hp change, $3 energy change, $4 critical (1/0), $5 unique id
    assign(@hits, add(@hits, 1));
    assign(@damage, sub(@damage, $2));
    if(eq($4, 1))
    {
      log("scene story: critical hit {0} from {1}", $2, $0);
    }
    else
    {
      log("scene story: hit {0} from {1}", $2, $0);
    };
  };
  onmessage("BattleTimeOut")
  {
    assign(@@SceneStoryState, format("timeout after {0} hits, {1} damage", @hits, @damage));
    terminate();
  };
  onmessage("BattleOverEnd")
  {
    wait(1000);
    assign(@@SceneStoryState, format("over after {0} hits, {1} damage", @hits, @damage));
    terminate();
  };
};
