using System;

namespace GenRequest
{
    class TDer
    {
        /// <summary>
        /// Returns false when either array is null, even when both are, and when lengths differ;
        /// otherwise compares byte by byte.
        /// </summary>
        public bool CompareArray(byte[] cad1, byte[] cad2)
        {
            if (cad1 == null || cad2 == null) return false;
            if (cad1.Length != cad2.Length) return (false);

            for (int i = 0; i < cad1.Length; i++)
                if (cad1[i] != cad2[i]) return (false);
            return (true);
        }
        // Une dos bloques para las longitudes correctas.
        public byte[] UnionBlocks(byte[] block1, byte[] block2)
        {
            // Si en bloque1 es nulo, retorna el block2
            if(block1==null)
            {
                // Returns the other array itself, not a copy, so changes to the result reach the
                // caller's array. With both null the result is null.
                return(block2);
            }

            // Si el bloque es nulo, retorna el block1
            if(block2==null)
            {
                return(block1);
            }

            // Suma los tamaños de los dos bloques.
            byte[] block = new byte[block1.Length + block2.Length];

            // Copia el bloque 1 al contenedor.
            Array.Copy(block1, 0, block, 0, block1.Length);

            // Copia el bloque 2 al conteneodor.
            Array.Copy(block2, 0, block, block1.Length, block2.Length);

            return (block);
        }
        /// <summary>
        /// Splits off the first element (tag, length bytes and content) as block1, and the
        /// remaining bytes as block2.
        /// </summary>
        public void Separate2Block(byte[] dataCoded, out byte[] block1, out byte[] block2)
        {
            int sizeType = 2;
            int sizeBlock = dataCoded[1];

            // Si el tamaño es mayor que 128, calcula el tamaño de bytes del tamaño del bloque.
            if (sizeBlock > 128)
            {
                // Calcula la cantidad de bytes del tamaño de bloque.
                int numBytes = sizeBlock - 128;
                sizeType = 2 + numBytes;

                // Calcula el tamaño del bloque.
                sizeBlock = 0;
                // Long form: the bytes after 0x80+n are read big-endian, e.g. 82 01 2C gives 300
                // and a 4-byte header.
                for (int i = 0; i < numBytes; i++) sizeBlock = sizeBlock << 8 | dataCoded[2 + i];
            }
            block1 = new byte[sizeType + sizeBlock];
            Array.Copy(dataCoded, 0, block1, 0, block1.Length);
            block2 = new byte[dataCoded.Length - block1.Length];
            Array.Copy(dataCoded, block1.Length, block2, 0, block2.Length);
        }

        public byte[] DecodeItem(byte[] dataCoded)
        {
            // Content starts after the tag and the one short-form length byte unless the long form
            // moves it.
            int indexDecode = 2;            
            int sizeData = dataCoded[1];
            
            if (sizeData > 128)
            {
                int bytesSize = sizeData - 128;
                indexDecode = 2 + bytesSize;

                sizeData = 0;
                for (int idxByte = 0; idxByte < bytesSize; idxByte++)
                {
                    sizeData = sizeData << 8 | dataCoded[2 + idxByte];
                }
            }
            else if (sizeData == 128)
            {
                // A length byte of exactly 128 carries no count; everything after the two header
                // bytes is returned.
                byte[] dataDecoded = new byte[dataCoded.Length - 2];
                Array.Copy(dataCoded, 2, dataDecoded, 0, dataDecoded.Length);
                return (dataDecoded);
            }
            
            byte[] data = new byte[sizeData];
            Array.Copy(dataCoded, indexDecode, data, 0, sizeData);
             
            return (data);

        }
        // Codifica en base a la longitud del bloque
        public byte[] EncodeItem(byte header, byte offset, byte[] data)
        {
            
            // The offset bytes stay zero in the output because the new array starts zeroed.
            int sizeData = data.Length + offset;
            int lenghtBlock = 1;
            byte[] byteBlock = new byte[10];
            byteBlock[0] = header;
            // Lengths below 128 fit in byte [1] directly; zero marks the long form below.
            byteBlock[1] = (byte)((sizeData >= 128) ? (0) : sizeData);
            
            // Verifica el tamaño de Longitud y calcula cuantos bytes necesita de longitud.
            if (byteBlock[1] == 0)
            {
                lenghtBlock = 1;
                
                // Itera la cantidad de bytes necesarios
                for (; lenghtBlock <= 4; lenghtBlock++)
                {
                    double tam = Math.Pow(2, (lenghtBlock * 8)) - 1;
                    if (sizeData <= tam) break;
                }
                
                byteBlock[1] = (byte)(128 + lenghtBlock);

                // Indice donde contará los bytes hexadecimales de longitud de bloque.
                int inIndex = lenghtBlock;

                // Contador de Byte hexadecimales.
                for (int uBytes = 0; uBytes < lenghtBlock; uBytes++)
                {
                    // Writes the length big-endian, filling from the last length byte back. 300
                    // gives 82 01 2C.
                    byteBlock[1 + inIndex] = (byte)((sizeData >> (8 * uBytes)) & 0xFF);
                    inIndex--;
                }

                // Le suma uno para ofrecer el tamaño en bytes de Header + Lenght.
                lenghtBlock++;
            }
            
            // Crea un nuevo bloque para unir los datos.
            int sizeHeader = 1 + lenghtBlock;
            byte[] blocks = new byte[sizeHeader + sizeData];
            
            // Copia el identificador header + longitud
            Array.Copy(byteBlock, 0, blocks, 0, sizeHeader);

            // Copia los datos
            Array.Copy(data, 0, blocks, sizeHeader + offset, data.Length);

            return (blocks);
        }

        /// <summary>
        /// Returns only the tag and length bytes, with no content.
        /// </summary>
        public byte[] EncodeItem(byte header, long sizeData)
        {
            int sizeItem = 1;
            byte[] item=new byte[10];
            item[0]=header;
            item[1]=(byte)((sizeData>=128)?(0):sizeData);

            // Verifica el tamaño de Longitud y calcula cuantos bytes necesita de longitud.
            if(item[1]==0)
            {
                sizeItem=1;
                for(;sizeItem<4;sizeItem++)
                {
                    double tam=Math.Pow(2, (sizeItem*8))-1;
                    
                    if(sizeData<=tam)
                        break;
                }
                item[1]=(byte)(128+sizeItem);
                
                int j=sizeItem;
                for(int i=0;i<sizeItem;i++,j--)
                   item[1+j]=(byte)((sizeData>>(8*i))&0xFF);
                sizeItem++;
            }

            int sizeHeader=1+sizeItem;
            byte[] blocks=new byte[sizeHeader];
            Array.Copy(item,blocks,sizeHeader);
        
            return (blocks);
        }
        public byte[] EncodeInteger(byte ident, byte[] data)
        {
            // A leading byte with its top bit set gets one zero byte in front, so data {0x80}
            // encodes as ident, 02, 00, 80.
            byte offset = (byte)(((data[0] & 0x80) == 0) ? (0) : 1);
            return (EncodeItem(ident, offset, data));
        }
        public byte[] EncodeUnionBlocks(byte header, byte[] block1, byte[] block2)
        {
            byte[] blocks = UnionBlocks(block1, block2);
            return (EncodeItem(header, 0, blocks));
        }
    }
}
