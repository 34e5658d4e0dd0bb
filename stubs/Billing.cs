// Stand-in for the app store's billing: no store can be reached here, so a purchase or a restore
// answers unpaid. Only a test's own call to AnswerPaid makes it answer paid.
using System;
using System.Collections.Generic;

public static class Billing
{
	static bool answersPaid;
	static readonly HashSet<string> owned = new HashSet<string>();

	public static void AnswerPaid()
	{
		answersPaid = true;
	}

	/// <summary>
	/// Returns whether the product was bought.
	/// </summary>
	public static bool Purchase(string productId)
	{
		Console.WriteLine("Billing: purchase " + productId + (answersPaid ? ": paid" : ": not paid"));
		if (answersPaid)
		{
			owned.Add(productId);
		}
		return answersPaid;
	}

	/// <summary>
	/// Returns whether the store says the product is owned.
	/// </summary>
	public static bool Restore(string productId)
	{
		Console.WriteLine("Billing: restore " + productId + (owned.Contains(productId) ? ": owned" : ": not owned"));
		return owned.Contains(productId);
	}

	internal static void Forget()
	{
		answersPaid = false;
		owned.Clear();
	}
}
