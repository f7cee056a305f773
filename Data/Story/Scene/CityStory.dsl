// The city's logic story (scene 1's logic DSL file, story set 100). The city buttons send
// "cityplayermove" with the place to walk to ($0: 1 trial, 2 match, 4 world; 0 or 3 from a stage, 3
// with its related city in $1); the tree has no story command that walks the player, so the story
// keeps the place the screens asked for.
story(1)
{
  onmessage("start")
  {
    log("city story: start");
  };
  onmessage("cityplayermove")
  {
    assign(@@CityPlayerMoveTarget, $0);
    log("city story: player move to {0}", $0);
  };
};
