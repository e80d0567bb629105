/// <summary>
/// Exposes four LuaFramework types to Lua through ToLua: Gradient, HitOutTarget and
/// ImageSliceFilled as classes, and IOUtils as a static library named "IOUtils". Each Register
/// opens a class or library, registers functions and getter/setter pairs, then closes it, and that
/// Begin/Reg/End order must be kept. Every callback reads its arguments from the Lua stack, where
/// index 1 is the instance for member calls, calls the C# member, pushes any result and returns how
/// many values it pushed. Each callback body sits in a try block whose catch turns the exception
/// into a Lua error through toluaL_exception. Overloads are chosen by argument count and, where
/// counts tie, by runtime type checks made in a fixed order.
/// </summary>
public class LuaFramework_GradientWrap
{
	/// <summary>
	/// All members are static, so instances of the wrapper hold no state.
	/// </summary>
	public LuaFramework_GradientWrap()
	{
	}

	/// <summary>
	/// Must be called on a state where the class can be opened. The BeginClass and EndClass calls
	/// bracket the registrations, which land in the class opened here, with BaseMeshEffect passed
	/// as its base type.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(LuaFramework.Gradient), typeof(UnityEngine.UI.BaseMeshEffect), null);
		L.RegFunction("ModifyMesh", LuaFramework_GradientWrap.ModifyMesh);
		// Lua == between two Gradient userdata is routed to op_Equality, which compares them as
		// UnityEngine.Object.
		L.RegFunction("__eq", LuaFramework_GradientWrap.op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// RegVar pairs a getter with a setter, so topColor reads and assigns like a field from
		// Lua.
		L.RegVar("topColor", LuaFramework_GradientWrap.get_topColor, LuaFramework_GradientWrap.set_topColor);
		L.RegVar("bottomColor", LuaFramework_GradientWrap.get_bottomColor, LuaFramework_GradientWrap.set_bottomColor);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the method as a reverse P/Invoke target, which AOT builds need when
	/// native Lua code calls back into C#.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ModifyMesh(System.IntPtr L)
	{
		// Both overloads take exactly two arguments. Argument 2 is tested as Mesh first and then
		// as VertexHelper, so ModifyMesh(g, vh) fails the first check and runs the second branch.
		// Any other count or type raises "invalid arguments".
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 2 && LuaInterface.TypeChecker.CheckTypes<UnityEngine.Mesh>(L, 2))
			{
				// CheckObject validates the instance at index 1. ToObject at index 2 can skip
				// validation because CheckTypes has already confirmed the type.
				LuaFramework.Gradient gradient = (LuaFramework.Gradient)LuaInterface.ToLua.CheckObject<LuaFramework.Gradient>(L, 1);
				UnityEngine.Mesh mesh = (UnityEngine.Mesh)LuaInterface.ToLua.ToObject(L, 2);
				gradient.ModifyMesh(mesh);
				// Returning 0 tells Lua the call produced no results.
				return 0;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes<UnityEngine.UI.VertexHelper>(L, 2))
			{
				LuaFramework.Gradient gradient = (LuaFramework.Gradient)LuaInterface.ToLua.CheckObject<LuaFramework.Gradient>(L, 1);
				UnityEngine.UI.VertexHelper vh = (UnityEngine.UI.VertexHelper)LuaInterface.ToLua.ToObject(L, 2);
				gradient.ModifyMesh(vh);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.Gradient.ModifyMesh");
			}
		}
		catch (System.Exception e)
		{
			// The C# exception is converted into a Lua error rather than escaping into native
			// code.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int op_Equality(System.IntPtr L)
	{
		try
		{
			// Exactly two operands are required. Casting ToObject results to UnityEngine.Object
			// throws for non-Unity objects, and the catch reports that as a Lua error.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object obj = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object obj2 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Unity's overloaded == is used, so a destroyed object compares equal to a null
			// reference.
			bool b = obj == obj2;
			// Pushes one boolean and returns 1 so Lua receives the comparison result.
			LuaInterface.LuaDLL.lua_pushboolean(L, b);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_topColor(System.IntPtr L)
	{
		// o is declared outside the try block so the catch can pass the instance, which may be
		// null when index 1 is nil, to toluaL_exception with the nil-index message.
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.Gradient gradient = (LuaFramework.Gradient)o;
			// Color32 is a struct, so this local is a copy of the field. Changing the component's
			// color from Lua goes through set_topColor.
			UnityEngine.Color32 color = gradient.topColor;
			LuaInterface.ToLua.PushValue<UnityEngine.Color32>(L, color);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index topColor on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_bottomColor(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.Gradient gradient = (LuaFramework.Gradient)o;
			// Same pattern as get_topColor. A nil instance makes the field read throw, and the
			// catch reports it with the bottomColor message.
			UnityEngine.Color32 color = gradient.bottomColor;
			LuaInterface.ToLua.PushValue<UnityEngine.Color32>(L, color);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index bottomColor on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_topColor(System.IntPtr L)
	{
		object o = null;
		try
		{
			// Setters take the instance at index 1 and the new value at index 2, and they return 0
			// results.
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.Gradient gradient = (LuaFramework.Gradient)o;
			// StackTraits<Color32>.Check validates argument 2 as a Color32 and raises a Lua error
			// if it is not one.
			UnityEngine.Color32 color = LuaInterface.StackTraits<UnityEngine.Color32>.Check(L, 2);
			gradient.topColor = color;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index topColor on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_bottomColor(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.Gradient gradient = (LuaFramework.Gradient)o;
			UnityEngine.Color32 color = LuaInterface.StackTraits<UnityEngine.Color32>.Check(L, 2);
			// The value is stored as given. This wrapper does no clamping or other conversion.
			gradient.bottomColor = color;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index bottomColor on a nil value");
		}
	}
}


public class LuaFramework_HitOutTargetWrap
{
	public LuaFramework_HitOutTargetWrap()
	{
	}

	public static void Register(LuaInterface.LuaState L)
	{
		// Registered with MonoBehaviour as its base type. The Lua-visible names below match the C#
		// member names exactly, so scripts must use the same spelling.
		L.BeginClass(typeof(LuaFramework.HitOutTarget), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("SetUpdataOnTarget", LuaFramework_HitOutTargetWrap.SetUpdataOnTarget);
		L.RegFunction("RemvoeUpdataOnTarget", LuaFramework_HitOutTargetWrap.RemvoeUpdataOnTarget);
		// Update is exposed as a plain method, so Lua can invoke it explicitly on an instance.
		L.RegFunction("Update", LuaFramework_HitOutTargetWrap.Update);
		L.RegFunction("__eq", LuaFramework_HitOutTargetWrap.op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// onHitOutTarget is a NotifierBool delegate field that is readable and assignable from
		// Lua.
		L.RegVar("onHitOutTarget", LuaFramework_HitOutTargetWrap.get_onHitOutTarget, LuaFramework_HitOutTargetWrap.set_onHitOutTarget);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetUpdataOnTarget(System.IntPtr L)
	{
		try
		{
			// Requires exactly the instance plus one string argument. Any other count raises
			// before anything is read.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			LuaFramework.HitOutTarget hitOutTarget = (LuaFramework.HitOutTarget)LuaInterface.ToLua.CheckObject<LuaFramework.HitOutTarget>(L, 1);
			string targetName = LuaInterface.ToLua.CheckString(L, 2);
			hitOutTarget.SetUpdataOnTarget(targetName);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RemvoeUpdataOnTarget(System.IntPtr L)
	{
		try
		{
			// Takes only the instance and no further arguments.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			LuaFramework.HitOutTarget hitOutTarget = (LuaFramework.HitOutTarget)LuaInterface.ToLua.CheckObject<LuaFramework.HitOutTarget>(L, 1);
			hitOutTarget.RemvoeUpdataOnTarget();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Update(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			LuaFramework.HitOutTarget hitOutTarget = (LuaFramework.HitOutTarget)LuaInterface.ToLua.CheckObject<LuaFramework.HitOutTarget>(L, 1);
			hitOutTarget.Update();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object obj = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object obj2 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Same UnityEngine.Object equality as the other wrappers, so a destroyed HitOutTarget
			// equals a null reference.
			bool b = obj == obj2;
			LuaInterface.LuaDLL.lua_pushboolean(L, b);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_onHitOutTarget(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.HitOutTarget hitOutTarget = (LuaFramework.HitOutTarget)o;
			LuaFramework.Delegates.NotifierBool onHitOutTarget = hitOutTarget.onHitOutTarget;
			// The delegate is pushed through the general System.Delegate overload of Push.
			LuaInterface.ToLua.Push(L, (System.Delegate)onHitOutTarget);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onHitOutTarget on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_onHitOutTarget(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.HitOutTarget hitOutTarget = (LuaFramework.HitOutTarget)o;
			// CheckDelegate converts argument 2, such as a Lua function, into a NotifierBool. The
			// plain assignment below replaces any delegate already stored rather than adding to
			// it.
			LuaFramework.Delegates.NotifierBool value = (LuaFramework.Delegates.NotifierBool)LuaInterface.ToLua.CheckDelegate<LuaFramework.Delegates.NotifierBool>(L, 2);
			hitOutTarget.onHitOutTarget = value;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onHitOutTarget on a nil value");
		}
	}
}


public class LuaFramework_ImageSliceFilledWrap
{
	public LuaFramework_ImageSliceFilledWrap()
	{
	}

	public static void Register(LuaInterface.LuaState L)
	{
		// Registers only equality, tostring and two properties. Other members reach Lua only
		// through the MonoBehaviour base registration.
		L.BeginClass(typeof(LuaFramework.ImageSliceFilled), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("__eq", LuaFramework_ImageSliceFilledWrap.op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("method", LuaFramework_ImageSliceFilledWrap.get_method, LuaFramework_ImageSliceFilledWrap.set_method);
		L.RegVar("fillAmount", LuaFramework_ImageSliceFilledWrap.get_fillAmount, LuaFramework_ImageSliceFilledWrap.set_fillAmount);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object obj = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object obj2 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			bool b = obj == obj2;
			LuaInterface.LuaDLL.lua_pushboolean(L, b);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_method(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.ImageSliceFilled imageSliceFilled = (LuaFramework.ImageSliceFilled)o;
			LuaFramework.ImageSliceFilled.Method method = imageSliceFilled.method;
			// The enum is pushed through the System.Enum overload, so Lua receives an enum value
			// rather than a plain number.
			LuaInterface.ToLua.Push(L, (System.Enum)method);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index method on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_fillAmount(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.ImageSliceFilled imageSliceFilled = (LuaFramework.ImageSliceFilled)o;
			float fillAmount = imageSliceFilled.fillAmount;
			// The float is widened to double for lua_pushnumber, so e.g. 0.5f arrives as exactly
			// 0.5.
			LuaInterface.LuaDLL.lua_pushnumber(L, (double)fillAmount);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index fillAmount on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_method(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.ImageSliceFilled imageSliceFilled = (LuaFramework.ImageSliceFilled)o;
			// CheckObject with the enum type validates argument 2 as an ImageSliceFilled.Method
			// value and raises otherwise.
			LuaFramework.ImageSliceFilled.Method value = (LuaFramework.ImageSliceFilled.Method)LuaInterface.ToLua.CheckObject(L, 2, typeof(LuaFramework.ImageSliceFilled.Method));
			imageSliceFilled.method = value;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index method on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_fillAmount(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.ImageSliceFilled imageSliceFilled = (LuaFramework.ImageSliceFilled)o;
			// luaL_checknumber returns a double and the cast narrows it to float, so 0.1 becomes
			// the nearest float, 0.1f. No range check is made here.
			float fillAmount = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			imageSliceFilled.fillAmount = fillAmount;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index fillAmount on a nil value");
		}
	}
}


public class LuaFramework_IOUtilsWrap
{
	public LuaFramework_IOUtilsWrap()
	{
	}

	public static void Register(LuaInterface.LuaState L)
	{
		// Creates a table named IOUtils whose functions are called without an instance, so stack
		// index 1 holds the first real parameter.
		L.BeginStaticLibs("IOUtils");
		L.RegFunction("SavePNG", LuaFramework_IOUtilsWrap.SavePNG);
		L.RegFunction("GetFileText", LuaFramework_IOUtilsWrap.GetFileText);
		L.RegFunction("SaveBytes", LuaFramework_IOUtilsWrap.SaveBytes);
		L.RegFunction("SaveTxt", LuaFramework_IOUtilsWrap.SaveTxt);
		L.RegFunction("SaveXml", LuaFramework_IOUtilsWrap.SaveXml);
		L.RegFunction("CopyFile", LuaFramework_IOUtilsWrap.CopyFile);
		L.RegFunction("CopyDirectory", LuaFramework_IOUtilsWrap.CopyDirectory);
		L.RegFunction("ClearDirectory", LuaFramework_IOUtilsWrap.ClearDirectory);
		L.RegFunction("GetFiles", LuaFramework_IOUtilsWrap.GetFiles);
		L.EndStaticLibs();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SavePNG(System.IntPtr L)
	{
		try
		{
			// There are three overloads. With three arguments, a Texture2D is tested before a
			// RenderTexture, so SavePNG(rt, "dir", "a.png") fails the first check and takes the
			// second branch. Any four arguments take the shader branch, whose Check calls raise on
			// wrong types instead of falling through.
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 3 && LuaInterface.TypeChecker.CheckTypes<UnityEngine.Texture2D, string, string>(L, 1))
			{
				UnityEngine.Texture2D texture2D = (UnityEngine.Texture2D)LuaInterface.ToLua.ToObject(L, 1);
				// ToString is enough here because CheckTypes already verified that indices 2 and 3
				// are strings.
				string savePath = LuaInterface.ToLua.ToString(L, 2);
				string fileName = LuaInterface.ToLua.ToString(L, 3);
				// The boolean returned by IOUtils.SavePNG is pushed as the single Lua result.
				bool b = LuaFramework.IOUtils.SavePNG(texture2D, savePath, fileName);
				LuaInterface.LuaDLL.lua_pushboolean(L, b);
				return 1;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes<UnityEngine.RenderTexture, string, string>(L, 1))
			{
				UnityEngine.RenderTexture texture = (UnityEngine.RenderTexture)LuaInterface.ToLua.ToObject(L, 1);
				string savePath2 = LuaInterface.ToLua.ToString(L, 2);
				string fileName2 = LuaInterface.ToLua.ToString(L, 3);
				bool b = LuaFramework.IOUtils.SavePNG(texture, savePath2, fileName2);
				LuaInterface.LuaDLL.lua_pushboolean(L, b);
				return 1;
			}
			else if (count == 4)
			{
				UnityEngine.Texture texture = (UnityEngine.Texture)LuaInterface.ToLua.CheckObject<UnityEngine.Texture>(L, 1);
				UnityEngine.Shader shader = (UnityEngine.Shader)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.Shader));
				string savePath3 = LuaInterface.ToLua.CheckString(L, 3);
				string fileName3 = LuaInterface.ToLua.CheckString(L, 4);
				bool b = LuaFramework.IOUtils.SavePNG(texture, shader, savePath3, fileName3);
				LuaInterface.LuaDLL.lua_pushboolean(L, b);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.IOUtils.SavePNG");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetFileText(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string path = LuaInterface.ToLua.CheckString(L, 1);
			string str = LuaFramework.IOUtils.GetFileText(path);
			// Pushes the text returned by IOUtils.GetFileText as the single result.
			LuaInterface.LuaDLL.lua_pushstring(L, str);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SaveBytes(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			string outFile = LuaInterface.ToLua.CheckString(L, 1);
			// CheckByteBuffer reads argument 2 as a byte array for writing to outFile.
			byte[] outByte = LuaInterface.ToLua.CheckByteBuffer(L, 2);
			LuaFramework.IOUtils.SaveBytes(outFile, outByte);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SaveTxt(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			// With two arguments, the overload without an encoding is called. With three, argument
			// 3 must be a C# Encoding object passed through from Lua.
			if (count == 2)
			{
				string outPath = LuaInterface.ToLua.CheckString(L, 1);
				string text = LuaInterface.ToLua.CheckString(L, 2);
				LuaFramework.IOUtils.SaveTxt(outPath, text);
				return 0;
			}
			else if (count == 3)
			{
				string outPath2 = LuaInterface.ToLua.CheckString(L, 1);
				string text2 = LuaInterface.ToLua.CheckString(L, 2);
				System.Text.Encoding encoding = (System.Text.Encoding)LuaInterface.ToLua.CheckObject<System.Text.Encoding>(L, 3);
				LuaFramework.IOUtils.SaveTxt(outPath2, text2, encoding);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.IOUtils.SaveTxt");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SaveXml(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			string path = LuaInterface.ToLua.CheckString(L, 1);
			System.Xml.XmlDocument xml = (System.Xml.XmlDocument)LuaInterface.ToLua.CheckObject<System.Xml.XmlDocument>(L, 2);
			LuaFramework.IOUtils.SaveXml(path, xml);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int CopyFile(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			// Missing arguments take the defaults written here: two arguments mean overwrite true
			// and move false. For example, CopyFile("a", "b", false) copies without overwriting
			// and without moving.
			if (count == 2)
			{
				string sourcePath = LuaInterface.ToLua.CheckString(L, 1);
				string destPath = LuaInterface.ToLua.CheckString(L, 2);
				LuaFramework.IOUtils.CopyFile(sourcePath, destPath, true, false);
				return 0;
			}
			else if (count == 3)
			{
				string sourcePath2 = LuaInterface.ToLua.CheckString(L, 1);
				string destPath2 = LuaInterface.ToLua.CheckString(L, 2);
				bool overwriteExisting = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				LuaFramework.IOUtils.CopyFile(sourcePath2, destPath2, overwriteExisting, false);
				return 0;
			}
			else if (count == 4)
			{
				string sourcePath3 = LuaInterface.ToLua.CheckString(L, 1);
				string destPath3 = LuaInterface.ToLua.CheckString(L, 2);
				bool overwriteExisting2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				// The fourth argument is read as a boolean and passed through as useMove.
				bool useMove = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
				LuaFramework.IOUtils.CopyFile(sourcePath3, destPath3, overwriteExisting2, useMove);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.IOUtils.CopyFile");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int CopyDirectory(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 2)
			{
				string sourceDirectory = LuaInterface.ToLua.CheckString(L, 1);
				string destDirectory = LuaInterface.ToLua.CheckString(L, 2);
				LuaFramework.IOUtils.CopyDirectory(sourceDirectory, destDirectory);
				return 0;
			}
			else if (count == 3)
			{
				string sourceDirectory2 = LuaInterface.ToLua.CheckString(L, 1);
				string destDirectory2 = LuaInterface.ToLua.CheckString(L, 2);
				// CheckStringArray reads argument 3 as a string array of extensions passed through
				// to CopyDirectory.
				string[] ignoreExtens = LuaInterface.ToLua.CheckStringArray(L, 3);
				LuaFramework.IOUtils.CopyDirectory(sourceDirectory2, destDirectory2, ignoreExtens);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.IOUtils.CopyDirectory");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ClearDirectory(System.IntPtr L)
	{
		try
		{
			// Exactly one argument is accepted: the directory path handed to
			// IOUtils.ClearDirectory.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string sourceDirectory = LuaInterface.ToLua.CheckString(L, 1);
			LuaFramework.IOUtils.ClearDirectory(sourceDirectory);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetFiles(System.IntPtr L)
	{
		try
		{
			// All four arguments are required. Argument 3 must be a System.IO.SearchOption enum
			// value and argument 4 a string array.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			string sourceDirectory = LuaInterface.ToLua.CheckString(L, 1);
			string searchPattern = LuaInterface.ToLua.CheckString(L, 2);
			System.IO.SearchOption option = (System.IO.SearchOption)LuaInterface.ToLua.CheckObject(L, 3, typeof(System.IO.SearchOption));
			string[] ignoreExtens = LuaInterface.ToLua.CheckStringArray(L, 4);
			string[] array = LuaFramework.IOUtils.GetFiles(sourceDirectory, searchPattern, option, ignoreExtens);
			// The resulting string array is pushed as a System.Array and returned as the single
			// result.
			LuaInterface.ToLua.Push(L, (System.Array)array);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
