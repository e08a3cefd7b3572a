// Stand-in for a Mifare 4K card on a reader: plain card memory of 40 sectors (0 to 31 of 4
// blocks, 32 to 39 of 16) of 16-byte blocks, whose last block is the sector trailer (key A, access
// bits, key B), with the UID in block 0. A block is read or written after its sector was
// authenticated with key A or B of its trailer; the card may be taken off the reader and put back.
using System;

namespace DeviceSim
{
    public class Card
    {
        public readonly byte[] Uid = new byte[7];
        public readonly byte[][] Blocks = new byte[256][];
        public bool Present = true;
        int authenticated = -1;

        /// <summary>
        /// A new card: a random UID, every data block empty, every trailer with the transport keys
        /// FFFFFFFFFFFF and access bits FF0780 69.
        /// </summary>
        public Card()
        {
            new Random().NextBytes(Uid);
            Uid[0] = 0x04;
            for (int sector = 0; sector < 40; sector++)
            {
                for (int block = 0; block < BlockCount(sector); block++)
                {
                    Blocks[Block(sector, block)] = block == BlockCount(sector) - 1
                        ? new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x07, 0x80, 0x69, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF }
                        : new byte[16];
                }
            }
            Uid.CopyTo(Blocks[0], 0);
        }

        public static int BlockCount(int sector)
        {
            return sector < 32 ? 4 : 16;
        }

        /// <summary>
        /// The number of a sector's block on the card, or -1 when there is none.
        /// </summary>
        public static int Block(int sector, int block)
        {
            if (sector < 0 || sector >= 40 || block < 0 || block >= BlockCount(sector))
            {
                return -1;
            }
            return (sector < 32 ? sector * 4 : 128 + (sector - 32) * 16) + block;
        }

        /// <summary>
        /// Starts a new session, as a reader does when it selects the card: no sector is open.
        /// </summary>
        public void Select()
        {
            authenticated = -1;
        }

        /// <summary>
        /// Opens a sector with key A (keyType 0) or key B (1) when the key is the trailer's.
        /// </summary>
        public bool Authenticate(int sector, int keyType, byte[] key)
        {
            authenticated = -1;
            if (!Present || Block(sector, 0) < 0 || keyType < 0 || keyType > 1)
            {
                return false;
            }
            byte[] trailer = Blocks[Block(sector, BlockCount(sector) - 1)];
            for (int i = 0; i < 6; i++)
            {
                if (trailer[keyType * 10 + i] != key[i])
                {
                    return false;
                }
            }
            authenticated = sector;
            return true;
        }

        /// <summary>
        /// A block of the open sector, or null.
        /// </summary>
        public byte[] Read(int sector, int block)
        {
            if (!Present || sector != authenticated || Block(sector, block) < 0)
            {
                return null;
            }
            return (byte[])Blocks[Block(sector, block)].Clone();
        }

        /// <summary>
        /// Writes a block of the open sector (block 0 of sector 0, the manufacturer's, stays).
        /// </summary>
        public bool Write(int sector, int block, byte[] data)
        {
            if (!Present || sector != authenticated || Block(sector, block) <= 0 || data.Length != 16)
            {
                return false;
            }
            data.CopyTo(Blocks[Block(sector, block)], 0);
            return true;
        }
    }
}
