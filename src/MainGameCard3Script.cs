/// <summary>
/// Card 3 of a round, on the object "SceneManagerCard3"; card 1 reaches it by that name.
/// </summary>
public class MainGameCard3Script : MainGameCardScript {

	public int coinboxint3 { get { return coinboxint; } set { coinboxint = value; } }
	public bool ischk3 { get { return ischk; } set { ischk = value; } }

	public MainGameCard3Script () {
		cardno = 3;
	}
}
