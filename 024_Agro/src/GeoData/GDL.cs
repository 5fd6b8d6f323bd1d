/*
 * Wraps a native geodata library. The constructor gets a factory from a native export and uses it
 * to create a map control and a database. Opening a map file opens the database read-only and, on
 * success, loads its project into the map. A static helper formats decimal degrees as degrees,
 * minutes and seconds text.
 */
using System;
using System.Runtime.InteropServices;
using GeoData;

namespace GeoData
{
/// <summary>
/// Работа с данными геоинформации					
/// </summary>
public class GDL
{
	public IFactory Factory;
	public IMapControl Map;
	public IBase GDB;

//-------------------------------------------Functions routines

[DllImport("GeoData_COM", EntryPoint="GetFactory", CharSet = CharSet.Ansi, CallingConvention=CallingConvention.StdCall)]  
public static extern void GetFactory(ref IFactory Factory);

[DllImport("GeoData_COM", EntryPoint="GetInfo", CallingConvention=CallingConvention.StdCall)]
[return: MarshalAs(UnmanagedType.LPStr)] 
public static extern string GetInfo([MarshalAs(UnmanagedType.LPStr)] string what);


public GDL()
{	
    	
	Init();
}

// инициализация 
public void Init ()
{
    // Загрузить фабрику
    if (Factory == null)
		GetFactory(ref Factory);

  // Map and GDB are created through Factory, so GetFactory must fill it first; only fields that
  // are still null get filled.
  if (Map == null)
    Map = Factory.New_Map();

  if (GDB == null)
    GDB = Factory.New_Base();

  Map.RulerMode = 1;    
}

// Открыть карту
public void Open_Map(string File_Name)
{
	Open_Map(File_Name, "");
}


// Открыть карту
public void Open_Map(string File_Name, string Map_Name)
{
  TBaseOpenParams BaseOpenParams;
	BaseOpenParams.DB_key		=	0;
	BaseOpenParams.Swapping		=	0;
	BaseOpenParams.ReadOnly		=	1;

	// The project is opened only if the database opened.
	if (GDB.Open(File_Name, ref BaseOpenParams))
		Map.Project.Open(GDB, Map_Name, 0);		
}				

// Открыть карту
public bool Open_Map(string File_Name, uint DB_key)
{        
    bool ret=false;

    try
    {

        TBaseOpenParams BaseOpenParams;
        BaseOpenParams.DB_key=DB_key;
        BaseOpenParams.Swapping=0;
        BaseOpenParams.ReadOnly=1;

        ret=GDB.Open(File_Name, ref BaseOpenParams);

        if (ret)
	        Map.Project.Open(GDB, "", 0);	// Открыть проект и добавить в карту

        return ret;

    }
    catch  (Exception) {}

    // Any exception while opening is swallowed and reported as false.
    return false;


}								


//Format string
public static string DegreeToString(double Degree, string NegativeSuffix, string PositiveSiffix)
{
	double Deg, Min, Sec;

	string Suffix = Degree<0 ? NegativeSuffix : PositiveSiffix;
	// A minus sign is used only when the negative suffix is empty, e.g. -12.5 with "" gives
	// "-12°30'00.00\" ".
	string Prefix = Degree<0 && Suffix=="" ? "-" : "";

	Degree=Math.Abs(Degree);
	Deg  =Math.Truncate(Degree);						Degree=(Degree-Deg)*60;
	Min  =Math.Truncate(Degree);						Degree=(Degree-Min)*60;
	Sec  =Degree;

	return 	Prefix+
		String.Format("{0:#0}°{1:00}'{2:00.00}\" ",Deg, Min, Sec)+
		Suffix;
}

} // GDL
}
