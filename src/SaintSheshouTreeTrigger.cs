/*
 * Forwards its own death, whatever the dieType, to the linked tree's ShootTheBoard, and runs the
 * base LiveStep on each physics step.
 */
using UnityEngine;

public class SaintSheshouTreeTrigger : BaseAI
{
    // Fields
    public SaintSheshouTree saintSheshouTree;

    // Methods
    private void FixedUpdate()
    {
        this.LiveStep();
    }
    public override void BeDie(int dieType)
    {
        this.saintSheshouTree.ShootTheBoard();
    }
    public override bool ToolDisappear()
    {
        return false;
    }
    public SaintSheshouTreeTrigger()
    {
    }
}
