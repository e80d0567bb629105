/*
 * Turns Lua functions into typed C# delegates for UI, Unity event and framework callback types,
 * and provides a matching check and push helper for most of them. Each factory method takes the
 * Lua function, an optional self table and a flag, and chooses one of three delegates: an empty
 * stub when there is no function, a bound CallWithSelf when the flag is set, or a bound Call
 * otherwise. Before the delegate is returned, its MethodInfo is copied back onto the wrapper
 * object that owns it. Check helpers pass the delegate's Type and a Lua stack index to
 * TypeChecker. Push helpers upcast to Delegate and hand the value to ToLua.Push.
 */
using System;
using LuaInterface;

public partial class DelegateFactory {
	/// <summary>
	/// Pushes a regex match evaluator onto the Lua state L. The `as Delegate` is an upcast between
	/// reference types, so it cannot fail: a non-null evaluator passes through unchanged, and null
	/// stays null.
	/// </summary>
	private void Push_System_Text_RegularExpressions_MatchEvaluator(IntPtr L, System.Text.RegularExpressions.MatchEvaluator o)
	{
		ToLua.Push(L, o as Delegate);
	}

	/// <summary>
	/// All factories below share this shape, and only the delegate type and the wrapper class
	/// change. The branch is chosen by func first and flag second, so a null func wins even when
	/// flag is true and self is set.
	/// </summary>
	public UnityEngine.RectTransform.ReapplyDrivenProperties UnityEngine_RectTransform_ReapplyDrivenProperties(LuaFunction func, LuaTable self, bool flag) {
		// With no Lua function the caller still gets a non-null delegate. Invoking it does nothing
		// and ignores the RectTransform argument.
		if (func == null)
		{
			UnityEngine.RectTransform.ReapplyDrivenProperties fn = delegate(UnityEngine.RectTransform param0){
			};		
			return fn;
		}
		else if (flag)
		{		
			// When flag is true, the self table is stored in the wrapper along with func. The
			// delegate is then bound to CallWithSelf rather than Call, so the wrapper method that
			// receives the self table is the one that runs.
			UnityEngine_RectTransform_ReapplyDrivenProperties_Event target = new UnityEngine_RectTransform_ReapplyDrivenProperties_Event(func,self);
			// Assigning a method group to a delegate variable creates a delegate whose Target is
			// this wrapper instance. That keeps the wrapper, and with it func and self, alive as
			// long as the delegate is referenced.
			UnityEngine.RectTransform.ReapplyDrivenProperties d = target.CallWithSelf;
			// Delegate.Method is the MethodInfo of the bound wrapper method, here CallWithSelf.
			// This line has to come after the delegate is created because it reads from d.
			target.method = d.Method;		
			return d;
		}
		else
		{		
			// When flag is false, only func goes to the wrapper. Any self table the caller passed
			// is dropped on this path.
			UnityEngine_RectTransform_ReapplyDrivenProperties_Event target = new UnityEngine_RectTransform_ReapplyDrivenProperties_Event(func);
			UnityEngine.RectTransform.ReapplyDrivenProperties d = target.Call;
			target.method = d.Method;		
			return d;
		}
	}
	
	/// <summary>
	/// Returns whatever TypeChecker decides for the value at stack index pos against the
	/// ReapplyDrivenProperties type. This method itself does no conversion.
	/// </summary>
	private bool Check_UnityEngine_RectTransform_ReapplyDrivenProperties(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(UnityEngine.RectTransform.ReapplyDrivenProperties), L, pos);
	}
	
	/// <summary>
	/// Gives ToLua the value under the static type Delegate. It does not cast down to
	/// ReapplyDrivenProperties.
	/// </summary>
	private void Push_UnityEngine_RectTransform_ReapplyDrivenProperties(IntPtr L, UnityEngine.RectTransform.ReapplyDrivenProperties o)
	{
		ToLua.Push(L, o as Delegate);
	}
		/// <summary>
		/// Unlike most delegates in this file, OnValidateInput returns a value, a char. It takes a
		/// string, an int and a char.
		/// </summary>
		public UnityEngine.UI.InputField.OnValidateInput UnityEngine_UI_InputField_OnValidateInput(LuaFunction func, LuaTable self, bool flag) {
		if (func == null)
		{
			// The stub accepts all three arguments and ignores them.
			UnityEngine.UI.InputField.OnValidateInput fn = delegate(System.String param0,System.Int32 param1,System.Char param2){
				// default(System.Char) is '\0'. A caller that uses the result of the stub
				// therefore gets the null character, not the char it passed in.
				return default(System.Char);
			};		
			return fn;
		}
		else if (flag)
		{		
			// The self-bound variant, built the same way as the other factories. The wrapper type
			// is specific to OnValidateInput, so the char return value comes back through that
			// wrapper.
			UnityEngine_UI_InputField_OnValidateInput_Event target = new UnityEngine_UI_InputField_OnValidateInput_Event(func,self);
			UnityEngine.UI.InputField.OnValidateInput d = target.CallWithSelf;
			target.method = d.Method;		
			return d;
		}
		else
		{		
			UnityEngine_UI_InputField_OnValidateInput_Event target = new UnityEngine_UI_InputField_OnValidateInput_Event(func);
			UnityEngine.UI.InputField.OnValidateInput d = target.Call;
			target.method = d.Method;		
			return d;
		}
	}
	
	/// <summary>
	/// The Type handed to TypeChecker must match the factory's return type exactly. A different
	/// validator delegate type would be checked as a different type.
	/// </summary>
	private bool Check_UnityEngine_UI_InputField_OnValidateInput(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(UnityEngine.UI.InputField.OnValidateInput), L, pos);
	}
	
	private void Push_UnityEngine_UI_InputField_OnValidateInput(IntPtr L, UnityEngine.UI.InputField.OnValidateInput o)
	{
		ToLua.Push(L, o as Delegate);
	}
		/// <summary>
		/// A closed generic UnityAction over Vector2. The generic argument appears in the method
		/// name and in the wrapper class name, so each closed UnityAction type gets its own set of
		/// members.
		/// </summary>
		public UnityEngine.Events.UnityAction<UnityEngine.Vector2> UnityEngine_Events_UnityAction_UnityEngine_Vector2(LuaFunction func, LuaTable self, bool flag) {
		if (func == null)
		{
			// The Vector2 argument is a struct and is simply ignored by the stub.
			UnityEngine.Events.UnityAction<UnityEngine.Vector2> fn = delegate(UnityEngine.Vector2 param0){
			};		
			return fn;
		}
		else if (flag)
		{		
			UnityEngine_Events_UnityAction_UnityEngine_Vector2_Event target = new UnityEngine_Events_UnityAction_UnityEngine_Vector2_Event(func,self);
			UnityEngine.Events.UnityAction<UnityEngine.Vector2> d = target.CallWithSelf;
			target.method = d.Method;		
			return d;
		}
		else
		{		
			UnityEngine_Events_UnityAction_UnityEngine_Vector2_Event target = new UnityEngine_Events_UnityAction_UnityEngine_Vector2_Event(func);
			UnityEngine.Events.UnityAction<UnityEngine.Vector2> d = target.Call;
			target.method = d.Method;		
			return d;
		}
	}
	
	/// <summary>
	/// typeof of the closed generic UnityAction&lt;Vector2&gt; is the type checked.
	/// UnityAction&lt;float&gt; or other closed forms are separate types, each with its own check
	/// method below.
	/// </summary>
	private bool Check_UnityEngine_Events_UnityAction_UnityEngine_Vector2(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction<UnityEngine.Vector2>), L, pos);
	}
	
	private void Push_UnityEngine_Events_UnityAction_UnityEngine_Vector2(IntPtr L, UnityEngine.Events.UnityAction<UnityEngine.Vector2> o)
	{
		ToLua.Push(L, o as Delegate);
	}
		/// <summary>
		/// The name says float, but the signature uses System.Single. They are the same C# type, so
		/// this factory covers UnityAction&lt;float&gt;.
		/// </summary>
		public UnityEngine.Events.UnityAction<System.Single> UnityEngine_Events_UnityAction_float(LuaFunction func, LuaTable self, bool flag) {
		if (func == null)
		{
			UnityEngine.Events.UnityAction<System.Single> fn = delegate(System.Single param0){
			};		
			return fn;
		}
		else if (flag)
		{		
			// The self path uses the wrapper specific to the float action. Swapping in another
			// wrapper type would not compile, because CallWithSelf must match UnityAction<Single>.
			UnityEngine_Events_UnityAction_float_Event target = new UnityEngine_Events_UnityAction_float_Event(func,self);
			UnityEngine.Events.UnityAction<System.Single> d = target.CallWithSelf;
			target.method = d.Method;		
			return d;
		}
		else
		{		
			UnityEngine_Events_UnityAction_float_Event target = new UnityEngine_Events_UnityAction_float_Event(func);
			UnityEngine.Events.UnityAction<System.Single> d = target.Call;
			target.method = d.Method;		
			return d;
		}
	}
	
	private bool Check_UnityEngine_Events_UnityAction_float(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction<System.Single>), L, pos);
	}
	
	private void Push_UnityEngine_Events_UnityAction_float(IntPtr L, UnityEngine.Events.UnityAction<System.Single> o)
	{
		ToLua.Push(L, o as Delegate);
	}
		/// <summary>
		/// Same three-way choice for a string action. In the null-func case, the string argument of
		/// the stub may itself be null without any effect.
		/// </summary>
		public UnityEngine.Events.UnityAction<System.String> UnityEngine_Events_UnityAction_string(LuaFunction func, LuaTable self, bool flag) {
		if (func == null)
		{
			UnityEngine.Events.UnityAction<System.String> fn = delegate(System.String param0){
			};		
			return fn;
		}
		else if (flag)
		{		
			// The self table travels inside the wrapper and is not a delegate parameter. That is
			// why the delegate signature stays a single string.
			UnityEngine_Events_UnityAction_string_Event target = new UnityEngine_Events_UnityAction_string_Event(func,self);
			UnityEngine.Events.UnityAction<System.String> d = target.CallWithSelf;
			target.method = d.Method;		
			return d;
		}
		else
		{		
			UnityEngine_Events_UnityAction_string_Event target = new UnityEngine_Events_UnityAction_string_Event(func);
			UnityEngine.Events.UnityAction<System.String> d = target.Call;
			target.method = d.Method;		
			return d;
		}
	}
	
	private bool Check_UnityEngine_Events_UnityAction_string(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction<System.String>), L, pos);
	}
	
	private void Push_UnityEngine_Events_UnityAction_string(IntPtr L, UnityEngine.Events.UnityAction<System.String> o)
	{
		ToLua.Push(L, o as Delegate);
	}
		/// <summary>
		/// Boolean action. The stub ignores whether it is invoked with true or false.
		/// </summary>
		public UnityEngine.Events.UnityAction<System.Boolean> UnityEngine_Events_UnityAction_bool(LuaFunction func, LuaTable self, bool flag) {
		if (func == null)
		{
			UnityEngine.Events.UnityAction<System.Boolean> fn = delegate(System.Boolean param0){
			};		
			return fn;
		}
		else if (flag)
		{		
			UnityEngine_Events_UnityAction_bool_Event target = new UnityEngine_Events_UnityAction_bool_Event(func,self);
			UnityEngine.Events.UnityAction<System.Boolean> d = target.CallWithSelf;
			target.method = d.Method;		
			return d;
		}
		else
		{		
			UnityEngine_Events_UnityAction_bool_Event target = new UnityEngine_Events_UnityAction_bool_Event(func);
			UnityEngine.Events.UnityAction<System.Boolean> d = target.Call;
			target.method = d.Method;		
			return d;
		}
	}
	
	/// <summary>
	/// The check receives the same L and pos as the Lua call site. The result depends only on
	/// TypeChecker.
	/// </summary>
	private bool Check_UnityEngine_Events_UnityAction_bool(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction<System.Boolean>), L, pos);
	}
	
	private void Push_UnityEngine_Events_UnityAction_bool(IntPtr L, UnityEngine.Events.UnityAction<System.Boolean> o)
	{
		ToLua.Push(L, o as Delegate);
	}
		/// <summary>
		/// The callback takes an object array as its one parameter. The array arrives as one value,
		/// not spread over several arguments.
		/// </summary>
		public LuaFramework.Delegates.NotifierParamsObject LuaFramework_Delegates_NotifierParamsObject(LuaFunction func, LuaTable self, bool flag) {
		if (func == null)
		{
			// The stub ignores the array, including a null or empty array.
			LuaFramework.Delegates.NotifierParamsObject fn = delegate(System.Object[] param0){
			};		
			return fn;
		}
		else if (flag)
		{		
			LuaFramework_Delegates_NotifierParamsObject_Event target = new LuaFramework_Delegates_NotifierParamsObject_Event(func,self);
			LuaFramework.Delegates.NotifierParamsObject d = target.CallWithSelf;
			target.method = d.Method;		
			return d;
		}
		else
		{		
			LuaFramework_Delegates_NotifierParamsObject_Event target = new LuaFramework_Delegates_NotifierParamsObject_Event(func);
			LuaFramework.Delegates.NotifierParamsObject d = target.Call;
			target.method = d.Method;		
			return d;
		}
	}
	
	private bool Check_LuaFramework_Delegates_NotifierParamsObject(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(LuaFramework.Delegates.NotifierParamsObject), L, pos);
	}
	
	private void Push_LuaFramework_Delegates_NotifierParamsObject(IntPtr L, LuaFramework.Delegates.NotifierParamsObject o)
	{
		ToLua.Push(L, o as Delegate);
	}
		/// <summary>
		/// A parameterless notifier. The stub is therefore declared with an empty parameter list.
		/// </summary>
		public LuaFramework.Delegates.Notifier LuaFramework_Delegates_Notifier(LuaFunction func, LuaTable self, bool flag) {
		if (func == null)
		{
			LuaFramework.Delegates.Notifier fn = delegate(){
			};		
			return fn;
		}
		else if (flag)
		{		
			// Even without parameters, flag still selects CallWithSelf, so a self table can
			// accompany a zero-argument callback.
			LuaFramework_Delegates_Notifier_Event target = new LuaFramework_Delegates_Notifier_Event(func,self);
			LuaFramework.Delegates.Notifier d = target.CallWithSelf;
			target.method = d.Method;		
			return d;
		}
		else
		{		
			LuaFramework_Delegates_Notifier_Event target = new LuaFramework_Delegates_Notifier_Event(func);
			LuaFramework.Delegates.Notifier d = target.Call;
			target.method = d.Method;		
			return d;
		}
	}
	
	private bool Check_LuaFramework_Delegates_Notifier(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(LuaFramework.Delegates.Notifier), L, pos);
	}
	
	private void Push_LuaFramework_Delegates_Notifier(IntPtr L, LuaFramework.Delegates.Notifier o)
	{
		ToLua.Push(L, o as Delegate);
	}
		/// <summary>
		/// System.Action over NotiData, a type used by name here whose declaration does not appear
		/// in this file.
		/// </summary>
		public System.Action<NotiData> System_Action_NotiData(LuaFunction func, LuaTable self, bool flag) {
		if (func == null)
		{
			System.Action<NotiData> fn = delegate(NotiData param0){
			};		
			return fn;
		}
		else if (flag)
		{		
			System_Action_NotiData_Event target = new System_Action_NotiData_Event(func,self);
			System.Action<NotiData> d = target.CallWithSelf;
			target.method = d.Method;		
			return d;
		}
		else
		{		
			System_Action_NotiData_Event target = new System_Action_NotiData_Event(func);
			System.Action<NotiData> d = target.Call;
			target.method = d.Method;		
			return d;
		}
	}
	
	/// <summary>
	/// Checks against the closed System.Action&lt;NotiData&gt;, which is a different type from the
	/// framework's own notifier delegates above.
	/// </summary>
	private bool Check_System_Action_NotiData(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(System.Action<NotiData>), L, pos);
	}
	
	private void Push_System_Action_NotiData(IntPtr L, System.Action<NotiData> o)
	{
		ToLua.Push(L, o as Delegate);
	}
		/// <summary>
		/// "Objects" in the name stands for the UnityEngine.Object array parameter of this action.
		/// </summary>
		public System.Action<UnityEngine.Object[]> System_Action_UnityEngine_Objects(LuaFunction func, LuaTable self, bool flag) {
		if (func == null)
		{
			System.Action<UnityEngine.Object[]> fn = delegate(UnityEngine.Object[] param0){
			};		
			return fn;
		}
		else if (flag)
		{		
			// The self-bound wrapper for the object-array action. As elsewhere, the wrapper is
			// created before the delegate that binds to it.
			System_Action_UnityEngine_Objects_Event target = new System_Action_UnityEngine_Objects_Event(func,self);
			System.Action<UnityEngine.Object[]> d = target.CallWithSelf;
			target.method = d.Method;		
			return d;
		}
		else
		{		
			System_Action_UnityEngine_Objects_Event target = new System_Action_UnityEngine_Objects_Event(func);
			System.Action<UnityEngine.Object[]> d = target.Call;
			target.method = d.Method;		
			return d;
		}
	}
	
	private bool Check_System_Action_UnityEngine_Objects(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(System.Action<UnityEngine.Object[]>), L, pos);
	}
	
	private void Push_System_Action_UnityEngine_Objects(IntPtr L, System.Action<UnityEngine.Object[]> o)
	{
		ToLua.Push(L, o as Delegate);
	}
		/// <summary>
		/// OnTimePoint takes no arguments, like Notifier. The two are still distinct delegate types
		/// with separate wrappers and checks.
		/// </summary>
		public LuaFramework.TimePointUtils.OnTimePoint LuaFramework_TimePointUtils_OnTimePoint(LuaFunction func, LuaTable self, bool flag) {
		if (func == null)
		{
			// Parameterless stub with an empty body.
			LuaFramework.TimePointUtils.OnTimePoint fn = delegate(){
			};		
			return fn;
		}
		else if (flag)
		{		
			LuaFramework_TimePointUtils_OnTimePoint_Event target = new LuaFramework_TimePointUtils_OnTimePoint_Event(func,self);
			LuaFramework.TimePointUtils.OnTimePoint d = target.CallWithSelf;
			target.method = d.Method;		
			return d;
		}
		else
		{		
			LuaFramework_TimePointUtils_OnTimePoint_Event target = new LuaFramework_TimePointUtils_OnTimePoint_Event(func);
			LuaFramework.TimePointUtils.OnTimePoint d = target.Call;
			target.method = d.Method;		
			return d;
		}
	}
	
	/// <summary>
	/// Uses the type nested under TimePointUtils. A parameterless delegate of another type would be
	/// judged against its own Type, not this one.
	/// </summary>
	private bool Check_LuaFramework_TimePointUtils_OnTimePoint(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(LuaFramework.TimePointUtils.OnTimePoint), L, pos);
	}
	
	private void Push_LuaFramework_TimePointUtils_OnTimePoint(IntPtr L, LuaFramework.TimePointUtils.OnTimePoint o)
	{
		ToLua.Push(L, o as Delegate);
	}
		/// <summary>
		/// Notifier variant with a single string argument. It is built exactly like the
		/// UnityAction&lt;string&gt; factory, but it returns a different delegate type.
		/// </summary>
		public LuaFramework.Delegates.NotifierString LuaFramework_Delegates_NotifierString(LuaFunction func, LuaTable self, bool flag) {
		if (func == null)
		{
			LuaFramework.Delegates.NotifierString fn = delegate(System.String param0){
			};		
			return fn;
		}
		else if (flag)
		{		
			LuaFramework_Delegates_NotifierString_Event target = new LuaFramework_Delegates_NotifierString_Event(func,self);
			LuaFramework.Delegates.NotifierString d = target.CallWithSelf;
			target.method = d.Method;		
			return d;
		}
		else
		{		
			LuaFramework_Delegates_NotifierString_Event target = new LuaFramework_Delegates_NotifierString_Event(func);
			LuaFramework.Delegates.NotifierString d = target.Call;
			target.method = d.Method;		
			return d;
		}
	}
	
	/// <summary>
	/// Even with the same signature, NotifierString and UnityAction&lt;string&gt; are distinct
	/// Types. Each one therefore gets its own check.
	/// </summary>
	private bool Check_LuaFramework_Delegates_NotifierString(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(LuaFramework.Delegates.NotifierString), L, pos);
	}
	
	private void Push_LuaFramework_Delegates_NotifierString(IntPtr L, LuaFramework.Delegates.NotifierString o)
	{
		ToLua.Push(L, o as Delegate);
	}
		/// <summary>
		/// Boolean notifier. The null-func stub discards the flag value it receives.
		/// </summary>
		public LuaFramework.Delegates.NotifierBool LuaFramework_Delegates_NotifierBool(LuaFunction func, LuaTable self, bool flag) {
		if (func == null)
		{
			LuaFramework.Delegates.NotifierBool fn = delegate(System.Boolean param0){
			};		
			return fn;
		}
		else if (flag)
		{		
			LuaFramework_Delegates_NotifierBool_Event target = new LuaFramework_Delegates_NotifierBool_Event(func,self);
			LuaFramework.Delegates.NotifierBool d = target.CallWithSelf;
			target.method = d.Method;		
			return d;
		}
		else
		{		
			LuaFramework_Delegates_NotifierBool_Event target = new LuaFramework_Delegates_NotifierBool_Event(func);
			LuaFramework.Delegates.NotifierBool d = target.Call;
			target.method = d.Method;		
			return d;
		}
	}
	
	private bool Check_LuaFramework_Delegates_NotifierBool(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(LuaFramework.Delegates.NotifierBool), L, pos);
	}
	
	private void Push_LuaFramework_Delegates_NotifierBool(IntPtr L, LuaFramework.Delegates.NotifierBool o)
	{
		ToLua.Push(L, o as Delegate);
	}
		/// <summary>
		/// This delegate takes the GameObject that raised the event. The stub ignores it, including
		/// a null GameObject.
		/// </summary>
		public LuaFramework.EventTriggerListener.VoidDelegate LuaFramework_EventTriggerListener_VoidDelegate(LuaFunction func, LuaTable self, bool flag) {
		if (func == null)
		{
			LuaFramework.EventTriggerListener.VoidDelegate fn = delegate(UnityEngine.GameObject param0){
			};		
			return fn;
		}
		else if (flag)
		{		
			LuaFramework_EventTriggerListener_VoidDelegate_Event target = new LuaFramework_EventTriggerListener_VoidDelegate_Event(func,self);
			LuaFramework.EventTriggerListener.VoidDelegate d = target.CallWithSelf;
			target.method = d.Method;		
			return d;
		}
		else
		{		
			LuaFramework_EventTriggerListener_VoidDelegate_Event target = new LuaFramework_EventTriggerListener_VoidDelegate_Event(func);
			LuaFramework.EventTriggerListener.VoidDelegate d = target.Call;
			target.method = d.Method;		
			return d;
		}
	}
	
	private bool Check_LuaFramework_EventTriggerListener_VoidDelegate(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(LuaFramework.EventTriggerListener.VoidDelegate), L, pos);
	}
	
	private void Push_LuaFramework_EventTriggerListener_VoidDelegate(IntPtr L, LuaFramework.EventTriggerListener.VoidDelegate o)
	{
		ToLua.Push(L, o as Delegate);
	}
		/// <summary>
		/// This callback carries a GameObject and a bool together.
		/// </summary>
		public LuaFramework.EventTriggerListener.BoolDelegate LuaFramework_EventTriggerListener_BoolDelegate(LuaFunction func, LuaTable self, bool flag) {
		if (func == null)
		{
			LuaFramework.EventTriggerListener.BoolDelegate fn = delegate(UnityEngine.GameObject param0,System.Boolean param1){
			};		
			return fn;
		}
		else if (flag)
		{		
			// With flag set, the wrapper holds func and self, and CallWithSelf must accept both
			// GameObject and bool.
			LuaFramework_EventTriggerListener_BoolDelegate_Event target = new LuaFramework_EventTriggerListener_BoolDelegate_Event(func,self);
			LuaFramework.EventTriggerListener.BoolDelegate d = target.CallWithSelf;
			target.method = d.Method;		
			return d;
		}
		else
		{		
			LuaFramework_EventTriggerListener_BoolDelegate_Event target = new LuaFramework_EventTriggerListener_BoolDelegate_Event(func);
			LuaFramework.EventTriggerListener.BoolDelegate d = target.Call;
			target.method = d.Method;		
			return d;
		}
	}
	
	private bool Check_LuaFramework_EventTriggerListener_BoolDelegate(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(LuaFramework.EventTriggerListener.BoolDelegate), L, pos);
	}
	
	private void Push_LuaFramework_EventTriggerListener_BoolDelegate(IntPtr L, LuaFramework.EventTriggerListener.BoolDelegate o)
	{
		ToLua.Push(L, o as Delegate);
	}
		/// <summary>
		/// The drag delegate pairs a GameObject with a Vector2. Its wrapper type belongs to
		/// DragEventTriggerListener, not EventTriggerListener.
		/// </summary>
		public LuaFramework.DragEventTriggerListener.Vector2Delegate LuaFramework_DragEventTriggerListener_Vector2Delegate(LuaFunction func, LuaTable self, bool flag) {
		if (func == null)
		{
			LuaFramework.DragEventTriggerListener.Vector2Delegate fn = delegate(UnityEngine.GameObject param0,UnityEngine.Vector2 param1){
			};		
			return fn;
		}
		else if (flag)
		{		
			LuaFramework_DragEventTriggerListener_Vector2Delegate_Event target = new LuaFramework_DragEventTriggerListener_Vector2Delegate_Event(func,self);
			LuaFramework.DragEventTriggerListener.Vector2Delegate d = target.CallWithSelf;
			target.method = d.Method;		
			return d;
		}
		else
		{		
			LuaFramework_DragEventTriggerListener_Vector2Delegate_Event target = new LuaFramework_DragEventTriggerListener_Vector2Delegate_Event(func);
			LuaFramework.DragEventTriggerListener.Vector2Delegate d = target.Call;
			target.method = d.Method;		
			return d;
		}
	}
	
	/// <summary>
	/// Checks against the type nested in DragEventTriggerListener.
	/// </summary>
	private bool Check_LuaFramework_DragEventTriggerListener_Vector2Delegate(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(LuaFramework.DragEventTriggerListener.Vector2Delegate), L, pos);
	}
	
	private void Push_LuaFramework_DragEventTriggerListener_Vector2Delegate(IntPtr L, LuaFramework.DragEventTriggerListener.Vector2Delegate o)
	{
		ToLua.Push(L, o as Delegate);
	}
		/// <summary>
		/// Both listener classes have a nested VoidDelegate taking a GameObject. They are separate
		/// types, hence this second factory with its own wrapper.
		/// </summary>
		public LuaFramework.DragEventTriggerListener.VoidDelegate LuaFramework_DragEventTriggerListener_VoidDelegate(LuaFunction func, LuaTable self, bool flag) {
		if (func == null)
		{
			LuaFramework.DragEventTriggerListener.VoidDelegate fn = delegate(UnityEngine.GameObject param0){
			};		
			return fn;
		}
		else if (flag)
		{		
			LuaFramework_DragEventTriggerListener_VoidDelegate_Event target = new LuaFramework_DragEventTriggerListener_VoidDelegate_Event(func,self);
			LuaFramework.DragEventTriggerListener.VoidDelegate d = target.CallWithSelf;
			target.method = d.Method;		
			return d;
		}
		else
		{		
			LuaFramework_DragEventTriggerListener_VoidDelegate_Event target = new LuaFramework_DragEventTriggerListener_VoidDelegate_Event(func);
			LuaFramework.DragEventTriggerListener.VoidDelegate d = target.Call;
			target.method = d.Method;		
			return d;
		}
	}
	
	/// <summary>
	/// The Type here is DragEventTriggerListener.VoidDelegate. Passing
	/// EventTriggerListener.VoidDelegate instead would check against a different type.
	/// </summary>
	private bool Check_LuaFramework_DragEventTriggerListener_VoidDelegate(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(LuaFramework.DragEventTriggerListener.VoidDelegate), L, pos);
	}
	
	private void Push_LuaFramework_DragEventTriggerListener_VoidDelegate(IntPtr L, LuaFramework.DragEventTriggerListener.VoidDelegate o)
	{
		ToLua.Push(L, o as Delegate);
	}
		/// <summary>
		/// Float notifier, built like UnityAction&lt;float&gt; but returning the framework's own
		/// delegate type.
		/// </summary>
		public LuaFramework.Delegates.NotifierFloat LuaFramework_Delegates_NotifierFloat(LuaFunction func, LuaTable self, bool flag) {
		if (func == null)
		{
			LuaFramework.Delegates.NotifierFloat fn = delegate(System.Single param0){
			};		
			return fn;
		}
		else if (flag)
		{		
			// Self-bound branch, using the wrapper specific to NotifierFloat.
			LuaFramework_Delegates_NotifierFloat_Event target = new LuaFramework_Delegates_NotifierFloat_Event(func,self);
			LuaFramework.Delegates.NotifierFloat d = target.CallWithSelf;
			target.method = d.Method;		
			return d;
		}
		else
		{		
			LuaFramework_Delegates_NotifierFloat_Event target = new LuaFramework_Delegates_NotifierFloat_Event(func);
			LuaFramework.Delegates.NotifierFloat d = target.Call;
			target.method = d.Method;		
			return d;
		}
	}
	
	private bool Check_LuaFramework_Delegates_NotifierFloat(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(LuaFramework.Delegates.NotifierFloat), L, pos);
	}
	
	/// <summary>
	/// Pushes the float notifier upcast to Delegate, like every push helper here.
	/// </summary>
	private void Push_LuaFramework_Delegates_NotifierFloat(IntPtr L, LuaFramework.Delegates.NotifierFloat o)
	{
		ToLua.Push(L, o as Delegate);
	}
}
