/*
 * Unit tests for the NotificationMG singleton: listeners subscribe to named events with zero to
 * four object parameters, and broadcasts must reach each subscriber with the right arguments.
 * TestObject is the listener: each callback adds one to cbCalledCount and stores its arguments so
 * the tests can check both. SetUp makes three fresh listeners per test; TearDown clears every
 * subscription and destroys them.
 */
using UnityEngine;
using SharpUnit;
using System;

// class to make reference checking easier
class TestObject : MonoBehaviour
{
	/// <summary>
	/// Shared across all instances and never reset, so ids keep climbing across tests, giving names
	/// like "Test Object1" and "Test Object2".
	/// </summary>
	public static int count = 0;
	public int id;
	/// <summary>
	/// Bumped once per callback of any arity, so a test can check how many broadcasts reached this
	/// object.
	/// </summary>
	public int cbCalledCount;
	/// <summary>
	/// The four slots hold the most recent arguments, filled in order by the callbacks that take
	/// that many parameters.
	/// </summary>
	public object par1;
	public object par2;
	public object par3;
	public object par4;

	/// <summary>
	/// Creates a new GameObject and attaches the component to it, since a MonoBehaviour is made
	/// with AddComponent rather than new.
	/// </summary>
	public	static	TestObject	initialize ()
	{
		TestObject.count++;
		GameObject go = new GameObject( "Test Object" + TestObject.count.ToString() );
		TestObject test = go.AddComponent<TestObject>();
		test.id = TestObject.count;
		return test;
	}
	
	public void OnNoParameterCallBackCalled ()
	{
		this.cbCalledCount += 1;
		DebugEx.Info("OnNoParameterCallBackCalled   ID : " + this.id);
		return;
	}

	public void OnSingleParameterCallBackCalled( object aPar )
	{
		this.cbCalledCount += 1;
		this.par1 = aPar;
		DebugEx.Info("OnSingleParameterCallBackCalled ID : " + this.id + "  " + aPar);
		return;
	}

	public void OnTwoParameterCallBackBalled( object aPar, object bPar )
	{
		this.cbCalledCount += 1;
		this.par1 = aPar;
		this.par2 = bPar;
		DebugEx.Info("OnTwoParameterCallBackBalled ID : " + this.id );
		return;
	}

	public void OnThreeParameterCallBackBalled( object aPar, object bPar, object cPar )
	{
		this.cbCalledCount += 1;
		this.par1 = aPar;
		this.par2 = bPar;
		this.par3 = cPar;
		DebugEx.Info("OnThreeParameterCallBackBalled ID : " + this.id  );
		return;
	}

	public void OnFourParameterCallBackBalled( object aPar, object bPar, object cPar, object dPar )
	{
		this.cbCalledCount += 1;
		this.par1 = aPar;
		this.par2 = bPar;
		this.par3 = cPar;
		this.par4 = dPar;
		DebugEx.Info("OnFourParameterCallBackBalled ID : " + this.id );
		return;
	}
}

public class TestNotificationMG : TestCase 
{
	TestObject[] testObj;
	/// <summary>
	/// Each test gets three new listeners, so counts start at zero.
	/// </summary>
	public override void SetUp ()
	{
		testObj = new TestObject[3];
		for ( int i = 0 ; i < 3 ; i++ )
		{
			testObj[i] = TestObject.initialize();
		}
	}
	
	public override void TearDown ()
	{
		// Subscriptions are cleared before the objects are destroyed, so no listener from this
		// test stays registered for the next one.
		Singleton< NotificationMG >.Ins.Cleanup();
		foreach (TestObject tobj in testObj)
			UnityEngine.Object.Destroy( tobj.gameObject );
	}

	/// <summary>
	///  相同的事件但是有不同的参数的情况
	/// </summary>
	[UnitTest]
	public void testSameEventWithDifferentParam()
	{
	}

	[UnitTest]
	public void testAddGameState ()
	{
		// All three objects subscribe to one event name with the no-argument callback.
		Singleton<NotificationMG>.Ins.AddListener( "Coucou y a aucune parametre",  testObj[1].OnNoParameterCallBackCalled );
		Singleton<NotificationMG>.Ins.AddListener( "Coucou y a aucune parametre",  testObj[2].OnNoParameterCallBackCalled );
		Singleton<NotificationMG>.Ins.AddListener( "Coucou y a aucune parametre",  testObj[0].OnNoParameterCallBackCalled );


		/*----------------------------------*
		* 	Broadcast
		*-----------------------------------*/

		Singleton<NotificationMG>.Ins.Broadcast( "Coucou y a aucune parametre" );
		// One broadcast must call each listener exactly once.
		foreach (TestObject tobj in testObj)
			Assert.Equal( tobj.cbCalledCount, 1 );

		/*----------------------------------*
		*  We do not call when it not added in the list.
		*-----------------------------------*/
	
		Singleton<NotificationMG>.Ins.Broadcast( "Coucou" );
		// A broadcast to a name with no subscribers must leave every count at 1.
		foreach (TestObject tobj in testObj)
			Assert.Equal( tobj.cbCalledCount, 1 );

	}

	[UnitTest]
	public void testOneParameter ()
	{
		/*----------------------------------*
		*  Données a 1 parametre.
		*-----------------------------------*/
		string s_var = "hash";

		// The generic argument picks the one-parameter listener form.
		Singleton< NotificationMG >.Ins.AddListener<object>( "Coucou y a aucune parametre", testObj[0].OnSingleParameterCallBackCalled );
		Singleton< NotificationMG >.Ins.AddListener<object>( "Coucou y a aucune parametre",  testObj[1].OnSingleParameterCallBackCalled );
		Singleton< NotificationMG >.Ins.AddListener<object>( "Coucou y a aucune parametre",  testObj[2].OnSingleParameterCallBackCalled );
		
		/*----------------------------------*
		* 	Broadcast
		*-----------------------------------*/

		Singleton<NotificationMG>.Ins.Broadcast<object>( "Coucou y a aucune parametre", s_var );
		foreach (TestObject tobj in testObj)
		{
			Assert.Equal ( tobj.cbCalledCount, 1 );
			// The stored argument is compared with the string that was broadcast.
			Assert.Equal( tobj.par1, s_var );
		}

		float f_val = 2.333f;
		// Broadcasting again on the same event must deliver the new value to all three listeners.
		Singleton< NotificationMG >.Ins.Broadcast<object>( "Coucou y a aucune parametre",  f_val );
		foreach (TestObject tobj in testObj)
		{
			// A second broadcast raises each count to 2.
			Assert.Equal ( tobj.cbCalledCount, 2 );
			// The float arrives boxed as object and is cast back before comparing.
			Assert.Equal( (float)tobj.par1, f_val );
		}
	}

	[UnitTest]
	public void testTwoParameter ()
	{
		/*----------------------------------*
         *  Données a 2 parametre.
         *-----------------------------------*/
		string s_var = "hash";
		float f_val = 2.333f;		//Utilisation d'un float... IDÉAL pour tester...

		Singleton< NotificationMG >.Ins.AddListener<object, object>( "Coucou y a aucune parametre", testObj[0].OnTwoParameterCallBackBalled );
		Singleton< NotificationMG >.Ins.AddListener<object, object>( "Coucou y a aucune parametre",  testObj[1].OnTwoParameterCallBackBalled );
		Singleton< NotificationMG >.Ins.AddListener<object, object>( "Coucou y a aucune parametre",  testObj[2].OnTwoParameterCallBackBalled );

		/*----------------------------------*
		* 	Broadcast
		*-----------------------------------*/

		Singleton<NotificationMG>.Ins.Broadcast<object, object>( "Coucou y a aucune parametre", s_var, f_val );

        foreach (TestObject tobj in testObj)
        {
            Assert.Equal(tobj.cbCalledCount, 1);
            Assert.Equal( tobj.par1, s_var );
            Assert.Equal( (float)tobj.par2, f_val );
        }

	}

	[UnitTest]
	public void testThreeParameter ()
	{
		/*----------------------------------*
        *  Données a 3 parametre.
        *-----------------------------------*/
		string s_var = "hash";
		float f_val = 2.333f;		//Utilisation d'un float... IDÉAL pour tester...

		Singleton< NotificationMG >.Ins.AddListener<object, object, object>( "Coucou y a aucune parametre", testObj[0].OnThreeParameterCallBackBalled );
        Singleton<NotificationMG>.Ins.AddListener<object, object, object>("Coucou y a aucune parametre", testObj[1].OnThreeParameterCallBackBalled);
        Singleton<NotificationMG>.Ins.AddListener<object, object, object>("Coucou y a aucune parametre", testObj[2].OnThreeParameterCallBackBalled);

		/*----------------------------------*
		* 	Broadcast
		*-----------------------------------*/

		Singleton<NotificationMG>.Ins.Broadcast<object, object, object>( "Coucou y a aucune parametre", s_var, f_val, Singleton<NotificationMG>.Ins );
        foreach (TestObject tobj in testObj)
        {
            Assert.Equal(tobj.cbCalledCount, 1);
            Assert.Equal( tobj.par1,  s_var );
            Assert.Equal( (float)tobj.par2, f_val );
            // Compares the received object with the live singleton.
            Assert.Equal( tobj.par3, Singleton<NotificationMG>.Ins );
        }
	}

	[UnitTest]
	public void testAddedAlready ()
	{
		// The try covers both ways of refusing a duplicate: ignoring it or throwing. If the second
		// add throws, the rest are skipped.
		try
		{
			Singleton<NotificationMG>.Ins.AddListener( "added twice", testObj[0].OnNoParameterCallBackCalled );
			Singleton<NotificationMG>.Ins.AddListener( "added twice", testObj[0].OnNoParameterCallBackCalled );
			Singleton<NotificationMG>.Ins.AddListener( "added twice", testObj[0].OnNoParameterCallBackCalled );
			Singleton<NotificationMG>.Ins.AddListener( "added twice", testObj[0].OnNoParameterCallBackCalled );
			Singleton<NotificationMG>.Ins.AddListener( "added twice", testObj[0].OnNoParameterCallBackCalled );
			Singleton<NotificationMG>.Ins.AddListener( "added twice", testObj[0].OnNoParameterCallBackCalled );
			Singleton<NotificationMG>.Ins.AddListener( "added twice", testObj[0].OnNoParameterCallBackCalled );
		}
		catch (Exception exception)
		{
			DebugEx.Info(exception.ToString());
		}
		Singleton<NotificationMG>.Ins.Broadcast( "added twice" );
		// After seven attempts to add the same callback, a broadcast must call it only once.
		Assert.Equal (1, testObj[0].cbCalledCount);
	}
	[UnitTest]
	public void testMultiParameterWithSameEvent ()
	{
		try
		{
			// Two different event names, one with no parameters and one with a single parameter,
			// both bound to the same object.
			Singleton< NotificationMG >.Ins.AddListener( "multi test" , testObj[0].OnNoParameterCallBackCalled );
			Singleton< NotificationMG >.Ins.AddListener<object>( "multi test diff" ,  testObj[0].OnSingleParameterCallBackCalled );
		}
		catch( Exception exception )
		{
			DebugEx.Info(exception.ToString());
		}
		float test = 1.22f;
		// This test has no assertions; it only runs both broadcasts.
		Singleton< NotificationMG >.Ins.Broadcast( "multi test" );
		Singleton< NotificationMG >.Ins.Broadcast<object>( "multi test diff" , test );
	}

}
