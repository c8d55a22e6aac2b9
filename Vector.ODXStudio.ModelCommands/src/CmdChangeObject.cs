using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;
using System;
using System.Reflection;

namespace Vector.ODXStudio.ModelCommands
{
	/// <summary>
	///		Class <c>CmdChangeObject</c> requests the Model Engine, with a setvalue and getvalue method, to set a value for a object.
	///		This class represenst a generic command to change the value of a supported (attribute / property) of a object instance.
	/// </summary>
	public class CmdChangeObject : Command
	{
		#region Fields

		/// <summary>
		/// This field is filled by the getter on every Execute, so Undo restores whatever value the
		/// property held just before the most recent Execute.
		/// </summary>
		private Object mOldValue;
		private readonly Object mNewValue;
		private readonly VOdxElement mModelObject;
		private readonly String mSetValueMethodName;
		private readonly String mGetValueMethodName;

		#endregion

		#region Properties

		public	String		SetValueMethodName	{ get { return mSetValueMethodName;} }
		public	String		GetValueMethodName	{ get { return mGetValueMethodName;} }

		#endregion

		#region Constructors

		/// <summary>
		///		Constructor of <c>CmdChangeObject</c> command.
		///		The model-object referenced by parameter <paramref name="iParent"/> must have two methods implemented:
		///		One setvalue method with one Object typed parameter and one method that gets the value which returns a
		///		Object type.
		///		The constructor will search for the method names <paramref name="iSetValueMethodName"/> and 
		///		<paramref name="iGetValueMethodName"/> of the model object <paramref name="iParent"/> and will call it
		///		to set the value on EXECUTE and to call the Get Method on UNDO.
		/// </summary>
		/// <param name="iParent"></param>
		/// <param name="iSetValueMethodName"></param>
		/// <param name="iGetValueMethodName"></param>
		/// <param name="iImpacts"></param>
		/// <param name="iNewValue"></param>
		public CmdChangeObject(VOdxElement iParent, ModelCategory iImpacts, Object iNewValue, String iSetValueMethodName, String iGetValueMethodName)
			: base(iParent, iImpacts)
		{
			// Nothing is validated here. Bad method names surface only as a false return from
			// Execute, because reflection errors are caught there.
			mModelObject			= iParent;
			mNewValue				= iNewValue;
			mSetValueMethodName		= iSetValueMethodName;
			mGetValueMethodName		= iGetValueMethodName;
		}

		#endregion

		#region Command Implementation

		public override Boolean Execute()
		{
			// The getter must run before the setter so the old value is captured. If the getter
			// fails, nothing is changed.
			if (!CallGetValueMethodByName()) return false;
			if (!CallSetValueMethodByName(mNewValue)) return false;

			// The comment is built after Execute, not in the constructor, because the old value is
			// unknown until the getter has run.
			InitializeComment();

			return true;
		}

		public override Boolean Undo()
		{
			// The captured old value is written back through the same setter; the getter is not
			// called again.
			if (!CallSetValueMethodByName(mOldValue)) return false;

			return true;
		}

		public override void InitializeCommandName()
		{
			CommandName = "Setting of mCommandName";
		}

		public override void InitializeComment()
		{
			// A null value concatenates as an empty string, so clearing a value reads as "old->".
			Comment = mOldValue + "->" + mNewValue;
		}

		#endregion

		/// <summary>
		///		Tries to call a get method to get the value of the selected model object.
		///		The value returned with the get method is stored as the old value.
		/// </summary>
		/// <returns>True, on success.</returns>
		public bool CallGetValueMethodByName()
		{
			try
			{
				Type type = mModelObject.GetType();
				// GetMethod matches by name only and throws on overloaded names; that exception,
				// and a null result for a missing method, are caught and turned into false.
				MethodInfo mi = type.GetMethod(mGetValueMethodName);
				mOldValue = mi.Invoke(mModelObject, null);
			}
			catch (Exception)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		///		Calls a method to set the value of an object.
		///		The value that is set is the paramers value <paramref name="newValue"/>
		///		<paramref name="newValue"/> must be accessiable.
		/// </summary>
		/// <param name="newValue">Value used to set</param>
		/// <returns>True, on success.</returns>
		public bool CallSetValueMethodByName(Object newValue)
		{
			try
			{
				// The setter is invoked with exactly one argument. A setter with a different
				// signature fails at Invoke and yields false.
				Object[] objs = new Object[] { newValue };
				Type type = mModelObject.GetType();
				MethodInfo mi = type.GetMethod(mSetValueMethodName);
				mi.Invoke(mModelObject, objs);
			}
			catch (Exception)
			{
				return false;
			}

			return true;
		}
	}
}
