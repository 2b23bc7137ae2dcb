/// <summary>
/// Card 4 of a round, on the object "SceneManagerCard4"; card 1 reaches it by that name.
/// </summary>
public class MainGameCard4Script : MainGameCardScript {

	public int coinboxint4 { get { return coinboxint; } set { coinboxint = value; } }
	public bool ischk4 { get { return ischk; } set { ischk = value; } }

	public MainGameCard4Script () {
		cardno = 4;
	}
}
