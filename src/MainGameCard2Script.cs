/// <summary>
/// Card 2 of a round, on the object "SceneManagerCard2"; card 1 reaches it by that name.
/// </summary>
public class MainGameCard2Script : MainGameCardScript {

	public int coinboxint2 { get { return coinboxint; } set { coinboxint = value; } }
	public bool ischk2 { get { return ischk; } set { ischk = value; } }

	public MainGameCard2Script () {
		cardno = 2;
	}
}
