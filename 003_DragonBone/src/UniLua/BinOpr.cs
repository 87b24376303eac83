/*
 * Lists the binary operators in a fixed order; NOBINOPR comes after all fifteen operators, so its
 * value is 15.
 */
namespace UniLua {
    public enum BinOpr //OPR = OPERATOR 
    {
        ADD, 
        SUB, 
        MUL, 
        DIV,
        MOD, 
        POW,
        CONCAT,     // ..  
        EQ, 
        LT, 
        LE, 
        NE, 
        GT, 
        GE,
        AND, 
        OR,        
        NOBINOPR,
    }
}
