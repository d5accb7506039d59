/*
 * Holds one Action as the current step of a polled state machine: a caller invokes Execute
 * repeatedly, and a step moves on by assigning Func. FuncExec assigns and runs the new step at
 * once, a null step makes Execute do nothing, and Verbose logs each reassignment by method name.
 */
using System;

public class Procedure
{
	private Action m_Func;
	public bool Verbose
	{
		get{ return m_Verbose;}
		set{ m_Verbose = value;}
	}
	private bool m_Verbose;
	
	public Procedure()
	{
		m_Func = null;
	}
	
	public Procedure( Action f )
	{
		m_Func = f;
	}
	
	~Procedure()
	{
		m_Func = null;
	}
	
	public void Execute()
	{
		if( m_Func != null )	m_Func();
	}
	
	public Action Func
	{
		get { return m_Func;	}
		set{ VerbosePrint(value); m_Func = value; }
	}

	public Action FuncExec
	{
		set{ VerbosePrint(value); m_Func = value; this.Execute();}
	}

	private void VerbosePrint(Delegate func)
	{
		if(Verbose)AppDebug.Log("Procedure Set to Function \""+(func!=null?func.Method.Name:"(null)")+"\"");
	}

}
