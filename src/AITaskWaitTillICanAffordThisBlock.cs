using UnityEngine;

/// <summary>
/// Waits for the bank to cover the price of a thing.
/// </summary>
public class AITaskWaitTillICanAffordThisBlock : AITask
{
	Things whattoget;

	public AITaskWaitTillICanAffordThisBlock(AIController controller, AITask parent, Things whattoget): base(controller, parent)
	{
		this.whattoget = whattoget;
	}

	//MESSAGE PASSING
	public override void Update()
	{
		//IF I HAVE ENOUGH MONEY
		if(Controller.MoneyInBank >= Buyable.GetPrice(whattoget))
		{
			ImDone(true);
			return;
		}

		//ELSE IF NOT GETTING MONEY
		if(Controller.NetBankEnergyFlow < 1)
		{
			ImDone(false);
			return;
		}




		//ELSE
		//Sit and wait
	}
}
