/*
 * Parses a binary record file into two parallel lists: VxfEntity objects in entities and
 * VectObject objects in vectList, plus the overall bounds. load(path) and load(bytes) open a
 * stream and hand it to load(Stream). That method walks the records by their stated lengths,
 * adding one entry to each list for every point or polyline. Name and id attribute records copy a
 * string onto the most recently read pair. Every load overload returns false on failure and leaves
 * the message in lastError. buildIdNames is meant to run after a successful load and maps each
 * object's id to its name.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;

using com.aldaza.structs;
using com.aldaza.vectObj;

namespace com.aldaza.data
{
    public class Vxf
    {
        /// <summary>
        /// Filled only through log, one CRLF-ended line per call; logStr returns the text gathered
        /// so far.
        /// </summary>
        private StringBuilder _logStr;

        private string _lastError = "";

        private ArrayList _entities;
        private VectList _vectList;

        private double _bottom;
        private double _left;
        private double _top;
        private double _right;

        /// <summary>
        /// Copied onto each point and polyline entity as its baseSize; 5000 unless the Vxf(int)
        /// constructor is used.
        /// </summary>
        private int _baseSize = 5000;

        /// <summary>
        /// Set only when a bounds record is read with vectFound false; with vectFound true both are
        /// reset to 0.
        /// </summary>
        private double _wwidth;
        private double _wheight;

        /// <summary>
        /// Stays null until buildIdNames runs with at least one entity loaded.
        /// </summary>
        private Hashtable _idNames;



        public double Right
        {
            get { return _right; }
            set { _right = value; }
        }
        public double Top
        {
            get { return _top; }
            set { _top = value; }
        }
        public double Left
        {
            get { return _left; }
            set { _left = value; }
        }
        public double Bottom
        {
            get { return _bottom; }
            set { _bottom = value; }
        }

        public double Width
        {
            get { return _wwidth; }
        }

        public double Height
        {
            get { return _wheight; }
        }

        public ArrayList entities
        {
            get { return _entities; }
            set { _entities = value; }
        }

        public VectList vectList
        {
            get { return _vectList; }
            set { _vectList = value; }
        }

        public string lastError
        {
            get{return _lastError;}
        }
                
        public string logStr
        {
            get { return _logStr.ToString(); }
        }

        public Hashtable idnames
        {
            get { return _idNames; }
        }


        public Vxf()
        {
            _logStr = new System.Text.StringBuilder();
            _entities = new ArrayList();
            _vectList = new VectList();
        }

        public Vxf(int pBaseSize):this()
        {
            _baseSize = pBaseSize;
        }

        /// <summary>
        /// The file is opened read-only and closed in finally, whether parsing succeeds or fails; a
        /// failure to open is also reported through lastError.
        /// </summary>
        public bool load(string vxfPath)
        {
            bool isOk = true;
            FileStream fs = null;
            try
            {
                fs = new FileStream(vxfPath, FileMode.Open, FileAccess.Read);
                isOk = load(fs);

            }
            catch (Exception e)
            {
                _lastError = e.Message;
                isOk = false;
            }
            finally
            {
                if (fs != null)
                    fs.Close();
            }
            return isOk;
        }

        /// <summary>
        /// The array is wrapped in a MemoryStream, which supports the seeking that load(Stream)
        /// needs.
        /// </summary>
        public bool load(Byte[] bVxf)
        {
            bool isOk = true;
            MemoryStream ms = new MemoryStream(bVxf);


            isOk = load(ms);

            ms.Close();

            return isOk;
        }
        
         /// <summary>
         /// Layout: a 12-byte header, then records each made of a 2-byte type, 2 skipped bytes and
         /// a 4-byte length counted from the record start, e.g. a record at 100 with length 28 puts
         /// the next one at 128. Records are read until type -1; running out of data first, or a
         /// length of 0 or less on another type, throws, so the method returns false.
         /// </summary>
         public bool load(Stream  stream)
        {
            Int16 wd = 0;
            Int32 length = 0;
            Int64 pos = 0;
            bool vectFound=false;
            int nbPt = 0;
            VxfEntity vxfEnt = null;

            string idName="";
            VectObject vobj=null;
            // startup vxf general infos
            _bottom = 0;
            _left = 0;
            _top = 0;
            _right = 0;

            bool isOk = true;
            // Set to 1 by the end record (type -1), which ends the do-while after that record's
            // seek.
            int endLoop=0;
            // place pointer to current element
            try
            {
                BinaryReader br = new BinaryReader(stream);
                //short header
                br.ReadByte();
                br.ReadByte();
                br.ReadByte();
                br.ReadByte();
                br.ReadByte();
                br.ReadByte();//unknown version:01...

                //hexa offset
                br.ReadInt32();
                // Together with the six bytes and the Int32 above, this skips the 12-byte header
                // without checking it.
                br.ReadInt16();
                do
                {
                    // The record start is taken before its header is read, so seek(pos + length)
                    // reaches the next record however many bytes the case below consumed; unknown
                    // types read nothing and are skipped whole.
                    pos = getCurrentPos(br);
                    wd = br.ReadInt16();
                    br.ReadInt16();
                    length = br.ReadInt32();
                    // A record other than the end must move the reader forward, else it is read forever.
                    if (length <= 0 && wd != -1)
                        throw new Exception("Bad record length");



                    if (wd == 8203 && length == 11)
                        length = 12;
                    switch (wd)
                    {
                        ///read general infos
                        case 1: //info
                            // unknow
                            br.ReadSingle();
                            br.ReadSingle();
                            //version
                            br.ReadInt16();
                            br.ReadInt16();
                            
                            // Decides the coordinate order of the next bounds record (type 2), so
                            // it applies only if an info record comes first; otherwise it stays
                            // false.
                            vectFound = br.ReadByte() != 0;
    
                            br.ReadByte();
                            br.ReadByte();
                            br.ReadByte();

                            break;

                        case 2: //bounds/coord
                            // Skips a zero-terminated string and nbPt doubles before the bounds
                            // themselves.
                            readStringToZero(br);
                            nbPt = br.ReadInt32();
                            for (int i = 0; i < nbPt; i++)
                                br.ReadDouble();
                            _wwidth = 0;
                            _wheight = 0;
                            // With vectFound the order is bottom, left, z, top, right, z.
                            // Otherwise it is left, bottom, right, top, and the size is derived,
                            // e.g. left 10, right 110, bottom 0, top 50 gives width 100 and height
                            // 50.
                            if (vectFound)
                            {
                                _bottom = br.ReadDouble();// la valeur y prime sur les  x
                                _left = br.ReadDouble();
                                br.ReadDouble(); // z
                                _top = br.ReadDouble();
                                _right = br.ReadDouble();
                                br.ReadDouble(); // z
                            }
                            else
                            {
                                _left = br.ReadDouble();
                                _bottom = br.ReadDouble();
                                _right = br.ReadDouble();
                                _top = br.ReadDouble();
                                _wwidth = _right - _left;
                                _wheight = _top - _bottom;
                            }


                            break;

                        case 3:// unités
                            br.ReadInt32();
                            br.ReadInt16();
                            readStringToZero(br);
                            break;

                        case 4095: // geo param
                            readStringToZero(br);
                            break;

                        case -1: // end
                            endLoop = 1;
                            break;

                        case 4097: // point
                            VxfEntityPoint vxfPoint = new VxfEntityPoint();
                            vxfEnt = vxfPoint;
                            // The bounds passed in are those from the latest bounds record, or all
                            // 0 if none has been read yet.
                            vxfPoint.setBounds(_bottom, _top, _left, _right);
                            vxfPoint.baseSize = _baseSize;
                            br.ReadInt32(); // ID
                            double px = br.ReadDouble();
                            double py = br.ReadDouble();

                            vxfPoint.pos.x = px;
                            vxfPoint.pos.y = py;

                            vxfPoint.analyse();
                            
                            PointD pt = new PointD(px,py);
                            VectPoint vpt = new VectPoint(pt);
                            vobj=vpt;

                            // The point is added to both lists in the same step, keeping entities
                            // and vectList index-aligned.
                            _vectList.Add(vpt);
                            _entities.Add(vxfPoint);
                            break;

                        case 4098: // polyligne
                            VectPoly poly = new VectPoly();
                            VxfEntityPolyline vxfLine = new VxfEntityPolyline();
                            vxfEnt = vxfLine;
                            vxfLine.setBounds(_bottom, _top, _left, _right);
                            vxfLine.baseSize = _baseSize;

                            br.ReadInt32(); // ID
                            // An Int32 count, followed by that many x,y double pairs; each PointD
                            // object is passed both to wpoints and to poly.appendPoint.
                            int size = br.ReadInt32();
                            for (int i = 0; i < size; i++)
                            {
                                PointD pPt = new PointD();
                                pPt.x = br.ReadDouble();
                                pPt.y = br.ReadDouble();
                                vxfLine.wpoints.Add(pPt);
                                poly.appendPoint(pPt);
                            }
                            vxfLine.analyse();
                            _entities.Add(vxfLine);
                            vobj=poly;
                            _vectList.Add(poly);
                            break;
                            
                        // attribut nom free info
                        case 8241:
                            // The name goes to the last point or polyline read; before any, the
                            // record body is ignored and skipped by the seek below.
                            if (vxfEnt != null && vobj!=null)
                            {
                                idName = readStringToZero(br);
                                vxfEnt.name = idName;
                                vobj.name = idName;
                            }
                            break;

                        // attribut id free info
                        case 8242:
                            // The id follows the same rule as the name: the last point or polyline
                            // read gets it, and before any the record is skipped.
                            if (vxfEnt != null && vobj != null)
                            {
                                idName = readStringToZero(br);
                                vxfEnt.id = idName;
                                vobj.id = idName;
                            }
                            break;
                    }
                    // Seeks from the stream's start to an absolute position, so the stream must
                    // support seeking; record positions came from the same stream, so it need not
                    // start at 0.
                    seek(br, pos + length);

                } while (endLoop <= 0);

                // Closing the BinaryReader also closes the stream it wraps, including a stream the
                // caller passed in.
                br.Close();
                

            }
            catch (Exception e)
            {
                // A truncated file (EndOfStreamException), a bad record length or a failed seek
                // all end here, and the parse returns false.
                _lastError = e.Message;
                isOk = false;
            }
            return isOk;
        }


        /// <summary>
        /// construit la hashtable des noms en français
        /// </summary>
        public void buildIdNames()
        {
            // Walks vectList while testing entities; load fills both together. An id seen more
            // than once keeps its first name, and a null name is stored as "".
            if (_entities.Count > 0)
            {
                _idNames = new Hashtable();

                foreach (VectObject vo in vectList)
                {                    
                    if (!_idNames.Contains(vo.id))
                    {
                        if (vo.name != null)
                        {
                            _idNames.Add(vo.id, vo.name);
                        }
                        else
                        {
                            _idNames.Add(vo.id, "");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads bytes until a 0 byte, turning each byte into one char, so bytes 41 42 00 give
        /// "AB". Running out of data first throws EndOfStreamException.
        /// </summary>
        private string readStringToZero(BinaryReader br)
        {
            string s="";
            byte b = 0;
            while (true)
            {
                b=br.ReadByte();
                if (b == 0)
                    break;
                s+=(char)b;
                
            }
            return s;
        }

        private void seek(BinaryReader reader, long offset)
        {
            reader.BaseStream.Seek(offset, SeekOrigin.Begin);	// Seek to data
        }

        private long getCurrentPos(BinaryReader reader)
        {
            // Seeking 0 from Current moves nothing and returns the absolute position.
            return reader.BaseStream.Seek(0L, SeekOrigin.Current);	// Seek to data
        }

        private void log(string log)
        {
            _logStr.Append(log + "\r\n");
        }
    }
}
