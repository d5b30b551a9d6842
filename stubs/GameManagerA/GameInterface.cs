// Stand-in for the publisher's ads and store SDK: GameInterface is its base class for the game's
// callback, registered with SetInterface; Reward is called when a rewarded ad has been watched.
public class GameInterface
{
	public void SetInterface(GameInterface gameInterface)
	{
		GameManagerA.gameInterface = gameInterface;
	}

	public virtual void Reward()
	{
	}
}
