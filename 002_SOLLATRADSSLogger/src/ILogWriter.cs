/*
 * The line sink that FileWriter implements and FileInformation writes to.
 */
using System.Collections;

namespace SOLLATRA.DSSLogger
{
	internal interface ILogWriter
	{
		void WriteLine(string line);
		void WriteLines(ArrayList list);
	}

}
